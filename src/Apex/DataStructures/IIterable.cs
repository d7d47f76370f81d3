/*
 * Abstract generic base that declares no members, so derived types inherit nothing from it.
 */
namespace Apex.DataStructures
{
	public abstract class IIterable<T>
	{
	}
}

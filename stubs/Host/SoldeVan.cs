// Host stand-in: the native classes of SoldeVan.dll that the wrappers reach. The four load-balancing
// interfaces are implemented by one plain stand-in class each (StandIn*), which the game's part makes
// with il2cpp_object_new: an item answers repeat with its _repeat field; a handle's _state is
// 0 running, 1 paused, 2 stopped; the balancer's Add gives a running handle for the item.
using System;
using System.Linq;
using static StandIn.Mscorlib;
using static StandIn.Host;

namespace StandIn;

internal static unsafe class SoldeVan
{
    const string Dll = "SoldeVan.dll", LoadBalancing = "Apex.LoadBalancing";

    public static void Define()
    {
        Class(Dll, LoadBalancing, "ILoadBalanced", null).Method(100663378, "get_repeat", null);
        Class(Dll, LoadBalancing, "ILoadBalancedHandle", null)
            .Method(100663380, "Stop", null).Method(100663381, "Pause", null).Method(100663382, "Resume", null);
        Class(Dll, LoadBalancing, "ILoadBalancer", null).Method(100663383, "Add", null);
        Class(Dll, LoadBalancing, "IMarshaller", null);

        Class(Dll, LoadBalancing, "StandInLoadBalanced", Mscorlib.Object).Field("_repeat", Mscorlib.Boolean)
            .Method(0, "get_repeat", (m, self, a) => Box(F<bool>(self, "_repeat")));
        NativeClass handle = Class(Dll, LoadBalancing, "StandInLoadBalancedHandle", Mscorlib.Object).Field("_item", Mscorlib.Object).Field("_state", Mscorlib.Int32)
            .VoidMethod(0, "Resume", (m, self, a) => F<int>(self, "_state") = 0)
            .VoidMethod(0, "Pause", (m, self, a) => F<int>(self, "_state") = 1)
            .VoidMethod(0, "Stop", (m, self, a) => F<int>(self, "_state") = 2);
        Class(Dll, LoadBalancing, "StandInLoadBalancer", Mscorlib.Object).Method(0, "Add", (m, self, a) =>
        {
            IntPtr added = New(handle);
            F<IntPtr>(added, "_item") = a[0];
            return added;
        });
        Class(Dll, LoadBalancing, "StandInMarshaller", Mscorlib.Object);

        Class(Dll, "Apex.DataStructures", "BinaryHeap`1", ApexShared.BinaryHeapBase, arity: 1)
            .VoidMethod(100663457, ".ctor", (m, self, a) => Token(m.Owner.Parent, 100663460).Invoke(self, a))
            .VoidMethod(100663458, "Add", (m, self, a) => Token(m.Owner.Parent, 100663469).Invoke(self, a))
            .Method(100663459, "Remove", (m, self, a) => Token(m.Owner.Parent, 100663470).Invoke(self, a));

        Assemblies.First(x => x.Name == Dll).Attributes.Add(ApexShared.Relevant);
    }
}

// Replacement of outside code: the UnityEngine proxy types that src/ names, over the stand-in's
// UnityEngine classes, and what the game's part needs to make a GameObject and read a Plane.
using System;
using Il2CppInterop.Runtime;

namespace UnityEngine
{
    public class Object : Il2CppSystem.Object
    {
        public Object(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Component : Object
    {
        public Component(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class MonoBehaviour : Component
    {
        public MonoBehaviour(IntPtr pointer) : base(pointer)
        {
        }
    }

    /// <summary>A GameObject made with new is in the scene.</summary>
    public sealed class GameObject : Object
    {
        static GameObject()
        {
            Il2CppClassPointerStore<GameObject>.NativeClassPtr = IL2CPP.GetIl2CppClass("UnityEngine.CoreModule.dll", "UnityEngine", "GameObject");
        }

        public GameObject(IntPtr pointer) : base(pointer)
        {
        }

        public GameObject() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<GameObject>.NativeClassPtr))
        {
            Native.Call(Pointer, ".ctor");
        }
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public struct Plane
    {
        public Vector3 normal;
        public float distance;
    }
}

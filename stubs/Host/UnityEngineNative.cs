// Host stand-in: the UnityEngine native classes that the Apex components stand on, and the scene.
// No engine runs here: a GameObject is in the scene from its construction, holds its components in
// a list, and nothing is ever destroyed.
using System;
using System.Collections.Generic;
using System.Linq;
using static StandIn.Host;

namespace StandIn;

internal static unsafe class UnityEngineNative
{
    const string Dll = "UnityEngine.CoreModule.dll";

    public static NativeClass Object, Component, MonoBehaviour, Plane;

    /// <summary>The scene's GameObjects, in the order they were made.</summary>
    public static readonly List<IntPtr> Scene = new();

    static int lastInstanceId;

    /// <summary>The constructor of every UnityEngine object: it gets the next instance id.</summary>
    public static readonly Body Construct = (m, self, a) =>
    {
        F<int>(self, "m_InstanceID") = ++lastInstanceId;
        return IntPtr.Zero;
    };

    /// <summary>The first component of class k (or derived) on the GameObject, else zero.</summary>
    public static IntPtr GetComponent(IntPtr gameObject, NativeClass k) =>
        Enumerate(F<IntPtr>(gameObject, "m_Components")).FirstOrDefault(c => ClassOf(c).Is(k));

    public static IntPtr AddComponent(IntPtr gameObject, NativeClass k)
    {
        IntPtr component = New(k);
        Call(Virtual(k, ".ctor"), component);
        F<IntPtr>(component, "m_GameObject") = gameObject;
        CallVirtual(F<IntPtr>(gameObject, "m_Components"), "Add", component);
        return component;
    }

    public static void Define()
    {
        Object = Class(Dll, "UnityEngine", "Object", Mscorlib.Object).Field("m_InstanceID", Mscorlib.Int32).Method(0, ".ctor", Construct);
        Component = Class(Dll, "UnityEngine", "Component", Object).Field("m_GameObject", Object);
        MonoBehaviour = Class(Dll, "UnityEngine", "MonoBehaviour", Component);
        Class(Dll, "UnityEngine", "GameObject", Object).Field("m_Components", Mscorlib.Object)
            .Method(0, ".ctor", (m, self, a) =>
            {
                Construct(m, self, a);
                F<IntPtr>(self, "m_Components") = Mscorlib.NewList(Component);
                Scene.Add(self);
                return IntPtr.Zero;
            });
        // A Vector3 normal, then a float distance.
        Plane = Class(Dll, "UnityEngine", "Plane", Mscorlib.Object, valueSize: 16);
    }
}

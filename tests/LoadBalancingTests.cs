using System;
using Apex.LoadBalancing;
using Il2CppInterop.Runtime;
using Xunit;

public unsafe class LoadBalancingTests
{
    [Fact]
    public void NewLoadBalancerMakesANativeObject()
    {
        Assert.Equal("Apex.LoadBalancing.LoadBalancer", new LoadBalancer().ToString());
    }

    [Fact]
    public void DefaultBalancerIsNativeFromTheStartAndReadsBackWhatIsSet()
    {
        // The default balancer is already a native StandInLoadBalancer. The test puts it back at
        // the end, so later tests still see the same default.
        var balancer = LoadBalancer.defaultBalancer;
        Assert.Equal("Apex.LoadBalancing.StandInLoadBalancer", new Il2CppSystem.Object(balancer.Pointer).ToString());
        var other = new ILoadBalancer(IL2CPP.il2cpp_object_new(Game.StandIn("StandInLoadBalancer")));

        LoadBalancer.defaultBalancer = other;
        Assert.Equal(other.Pointer, LoadBalancer.defaultBalancer.Pointer);

        LoadBalancer.defaultBalancer = balancer;
        Assert.Equal(balancer.Pointer, LoadBalancer.defaultBalancer.Pointer);
    }

    [Fact]
    public void MarshallerSetsItsBackingField()
    {
        var marshaller = new IMarshaller(IL2CPP.il2cpp_object_new(Game.StandIn("StandInMarshaller")));

        LoadBalancer.marshaller = marshaller;
        // The marshaller setter writes straight to its backing field, and setting null clears that
        // field.
        Assert.Equal(marshaller.Pointer, LoadBalancer._marshaller_k__BackingField.Pointer);

        LoadBalancer.marshaller = null;
        Assert.Null(LoadBalancer._marshaller_k__BackingField);
    }

    [Fact]
    public void RepeatGivesEachItemsOwnAnswer()
    {
        IntPtr klass = Game.StandIn("StandInLoadBalanced");
        // Both objects share one class, and only repeating gets _repeat written as true, so repeat
        // reads each object's own field.
        IntPtr repeating = IL2CPP.il2cpp_object_new(klass), once = IL2CPP.il2cpp_object_new(klass);
        *(bool*)Game.Field(repeating, klass, "_repeat") = true;

        Assert.True(new ILoadBalanced(repeating).repeat);
        Assert.False(new ILoadBalanced(once).repeat);
    }

    [Fact]
    public void HandleFromTheBalancersAddPausesResumesAndStops()
    {
        IntPtr balancer = LoadBalancer.defaultBalancer.Pointer, handleClass = Game.StandIn("StandInLoadBalancedHandle");
        IntPtr item = IL2CPP.il2cpp_object_new(Game.StandIn("StandInLoadBalanced"));
        float interval = 1f, delay = 0f;
        // The add method is looked up on ILoadBalancer and resolved virtually on the balancer
        // object. It is then called with the item, an interval of 1 and a delay of 0, each passed
        // by address.
        IntPtr add = IL2CPP.il2cpp_object_get_virtual_method(balancer, IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ILoadBalancer>.NativeClassPtr, 100663383));
        var handle = new ILoadBalancedHandle(Game.Call(add, balancer, item, (IntPtr)(&interval), (IntPtr)(&delay)));
        // Reads the handle's _state as an int: Pause sets it to 1, Resume to 0 and Stop to 2.
        int State() => *(int*)Game.Field(handle.Pointer, handleClass, "_state");
        Assert.Equal(item, *(IntPtr*)Game.Field(handle.Pointer, handleClass, "_item"));

        handle.Pause();
        Assert.Equal(1, State());
        handle.Resume();
        Assert.Equal(0, State());
        handle.Stop();
        Assert.Equal(2, State());
    }
}

/*
 * Callback taking a target and an argument array, returning an object.
 */
using System.Reflection.Emit;

namespace ObjectStore.reflection
{
    public delegate object DynamicInvokeHandler(object target, object[] paramters);
}

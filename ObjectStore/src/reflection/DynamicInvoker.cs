/*
 * Gives a DynamicInvokeHandler that calls a method on a target; a static method ignores the target.
 * An exception thrown by the method reaches the caller as it is, not wrapped.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace ObjectStore.reflection
{
    public static class DynamicInvoker
    {
        public static DynamicInvokeHandler GetMethodInvoker(Type type, MethodInfo method)
        {
            return delegate (object target, object[] parameters)
            {
                try
                {
                    return method.Invoke(method.IsStatic ? null : target, parameters);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
            };
        }
    }
}

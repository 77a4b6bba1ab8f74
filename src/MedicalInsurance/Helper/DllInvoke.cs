/*
 * Loads an assembly from a file path and finds the named class, throwing if it is absent. It then
 * creates an instance with the parameterless constructor and calls the named public method with
 * the given arguments, returning its result.
 */
using System;
using System.Reflection;

namespace MedicalInsurance.Helper
{
    /// <summary>
    /// 按路径加载托管动态库并调用其方法
    /// </summary>
    public class DllInvoke
    {
        public static object ManagedInvoke(string dllPath, string nameSpace, string className, string methodName, object[] args)
        {
            Assembly assembly = Assembly.LoadFrom(dllPath);
            Type type = assembly.GetType(nameSpace + "." + className, true);
            MethodInfo method = type.GetMethod(methodName);
            object instance = Activator.CreateInstance(type);
            return method.Invoke(instance, args);
        }
    }
}

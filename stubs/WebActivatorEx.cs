// Stand-in for the WebActivatorEx package, which no package registry here serves: it runs the
// start methods that the site's assembly names before the application starts, and the shutdown
// methods when the application stops.
using System;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.MethodAttribute), "Run")]

namespace WebActivatorEx
{
    public abstract class MethodAttribute : Attribute
    {
        private readonly MethodInfo method;

        protected MethodAttribute(Type type, string methodName)
        {
            method = type.GetMethod(methodName);
        }

        public static void Run()
        {
            InvokeAll<PreApplicationStartMethodAttribute>();
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => InvokeAll<ApplicationShutdownMethodAttribute>();
        }

        private static void InvokeAll<T>() where T : MethodAttribute
        {
            foreach (var attribute in typeof(T).Assembly.GetCustomAttributes<T>())
            {
                attribute.method.Invoke(null, null);
            }
        }
    }

    public class PreApplicationStartMethodAttribute : MethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public class ApplicationShutdownMethodAttribute : MethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }
}

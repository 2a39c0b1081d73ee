using System;
using System.Reflection;
using System.Reflection.Emit;

namespace ValnoVan.Tests
{
    // Creates a T and calls one of its parameterless methods from an assembly built at run time that
    // carries the part's [assembly: ThreadModel(model)], so the part sees an application with that model.
    static class ThreadModelCaller
    {
        public static T Call<T>(Enum model, string method) where T : new()
        {
            var attribute = new CustomAttributeBuilder(model.GetType().DeclaringType.GetConstructors()[0], new object[] { model });
            var assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("Caller"), AssemblyBuilderAccess.Run, new[] { attribute });
            var type = assembly.DefineDynamicModule("Caller").DefineType("Caller", TypeAttributes.Public);
            var il = type.DefineMethod("Run", MethodAttributes.Public | MethodAttributes.Static, typeof(T), Type.EmptyTypes).GetILGenerator();
            il.Emit(OpCodes.Newobj, typeof(T).GetConstructor(Type.EmptyTypes));
            il.Emit(OpCodes.Dup);
            il.Emit(OpCodes.Callvirt, typeof(T).GetMethod(method, Type.EmptyTypes));
            il.Emit(OpCodes.Ret);
            return (T)type.CreateType().GetMethod("Run").Invoke(null, null);
        }
    }
}

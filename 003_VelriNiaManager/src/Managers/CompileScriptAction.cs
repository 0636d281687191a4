/*
 * Compiles source code with a caller-supplied CodeDom provider inside a separate application
 * domain. The constructor creates that domain and the proxy inside it, and each compile call is
 * forwarded through the proxy. Dispose unloads the domain, so compiling must happen before
 * Dispose.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;

namespace VelriNia.Manager.Managers
{
    public class CompileScriptAction : IDisposable
    {
        private AppDomain domain;
        private ScriptCompilationInstanceProxy proxy;
        private CodeDomProvider _codeDomProvider;

        public CompileScriptAction(CodeDomProvider codeDomProvider)
        {
            if (codeDomProvider == null)
            {
                throw new ArgumentNullException("codeDomProvider");
            }

            _codeDomProvider = codeDomProvider;

            // Reusing the current setup information gives the child domain the same base
            // directory, so it can resolve this assembly.
            domain = AppDomain.CreateDomain("ScriptCompilationDomain", null, AppDomain.CurrentDomain.SetupInformation);

            proxy = domain.CreateInstanceAndUnwrap(Assembly.GetAssembly(typeof(ScriptCompilationInstanceProxy)).FullName,
               typeof(ScriptCompilationInstanceProxy).ToString()) as ScriptCompilationInstanceProxy;
        }

        public CompilerResults CompileScriptCode(string code, string[] references = null)
        {
            return proxy.CompileScriptCode(_codeDomProvider, code, references);
        }

        public void Dispose()
        {
            if (domain != null)
            {
                AppDomain.Unload(domain);
                // Clearing the field makes a repeated Dispose call a no-op.
                domain = null;
            }
        }
    }

    /// <summary>
    /// Deriving from MarshalByRefObject means callers hold a proxy, so these methods run inside the
    /// domain that created the instance.
    /// </summary>
    public class ScriptCompilationInstanceProxy : MarshalByRefObject
    {
        public void LoadAssemblyName(string name)
        {
            Assembly.Load(name);
        }

        public void LoadAssembly(string path)
        {
            Assembly.LoadFrom(path);
        }

        public CompilerResults CompileScriptCode(CodeDomProvider codeDomProvider, string code, string[] references = null)
        {
            // With GenerateInMemory false, the compiled library is written to disk rather than
            // kept only in memory.
            var parameters = new CompilerParameters()
            {
                GenerateExecutable = false,
                GenerateInMemory = false,
                TreatWarningsAsErrors = false,
                IncludeDebugInformation = false
            };

            // A null array adds no extra references.
            if (references != null)
            {
                foreach (var reference in references)
                {
                    parameters.ReferencedAssemblies.Add(reference);
                }
            }

            // Compile errors are reported in the returned results rather than thrown.
            return codeDomProvider.CompileAssemblyFromSource(parameters, new string[] { code });
        }
    }
}

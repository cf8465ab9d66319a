/*
 * Keeps a process-wide registry of evaluator types found in this program's own assembly and in
 * each DLL in the Plugins folder beside the executable. The first read of Assemblies does the
 * scan, and each public lookup reads Assemblies first so that the tables are filled before use.
 * LoadPlugin records an assembly only if it has qualifying evaluator types. It maps each such type
 * to the character or string ids from its EvaluatorAttribute, and it stores descriptive
 * information for the assembly. CreateEvaluator then builds a new evaluator instance on each call
 * from those maps.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace CybeRix.Greplace
{
  public sealed class Plugins
  {

    #region Static

    private static readonly ArrayList assemblyList = new ArrayList();
    private static readonly Hashtable evaluators = new Hashtable();
    private static readonly Hashtable assemblyInformations = new Hashtable();
    private static readonly Hashtable complexEvaluators = new Hashtable();
    private static readonly Hashtable atomicEvaluators = new Hashtable();

    /// <summary>
    /// Stays null until the first read of Assemblies. After that the cached array is returned and
    /// the folder is not scanned again, even if LoadPlugin records more assemblies later.
    /// </summary>
    private static Assembly[] assemblies = null;
    private static readonly string PluginPath =
      Path.Combine(System.Windows.Forms.Application.StartupPath, "Plugins");

    #endregion

    #region Constructor

    private Plugins()
    {
    }

    #endregion

    #region Attributes

    public static Assembly[] Assemblies
    {
      get
      {
        if (assemblies == null)
        {
          try
          {
            // The program's own assembly is loaded first, so a plugin that registers the same id
            // later replaces its entry in the id tables.
            Plugins.LoadPlugin(typeof(Plugins).Assembly.CodeBase);
            string[] files = Directory.GetFiles(Plugins.PluginPath, "*.dll");
            foreach (string plugin in files)
            {
              // A DLL that fails to load is skipped. A failure outside that loop, such as a
              // missing Plugins folder, is swallowed by the outer catch, and whatever was already
              // recorded is kept.
              try
              {
                Plugins.LoadPlugin(plugin);
              }
              catch
              {
              }
            }
          }
          catch
          {
          }

          assemblies = (Assembly[])Plugins.assemblyList.ToArray(typeof(Assembly));
        }
        return assemblies;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// assembly must be one recorded by LoadPlugin. The returned array is a copy, so callers cannot
    /// change the stored list.
    /// </summary>
    public static Type[] GetEvaluators(Assembly assembly)
    {
      Assembly[] loaded = Plugins.Assemblies;

      return (Type[])((Type[])Plugins.evaluators[assembly]).Clone();
    }

    public static AssemblyPluginInformationAttribute GetInformation(Assembly assembly)
    {
      Assembly[] loaded = Plugins.Assemblies;

      AssemblyPluginInformationAttribute information =
        Plugins.assemblyInformations[assembly] as AssemblyPluginInformationAttribute;

      // The assembly is set on each call, so the returned attribute refers to the assembly it
      // describes.
      if (information is ILocalizedAttribute)
        (information as ILocalizedAttribute).Assembly = assembly;

      return information;
    }

    /// <summary>
    /// Returns a new instance, built with the public parameterless constructor, of the type
    /// registered under this string id for '${id}', or null if no type has that id.
    /// </summary>
    public static IEvaluator CreateEvaluator(string id)
    {
      Assembly[] loaded = Plugins.Assemblies;

      Type evaluator = Plugins.complexEvaluators[id] as Type;

      if (evaluator != null)
        return (IEvaluator)evaluator.GetConstructor(Type.EmptyTypes).Invoke(null);
      else
        return null;
    }

    public static IEvaluator CreateEvaluator(char id)
    {
      Assembly[] loaded = Plugins.Assemblies;

      Type evaluator = Plugins.atomicEvaluators[id] as Type;
      if (evaluator != null)
        return (IEvaluator)evaluator.GetConstructor(Type.EmptyTypes).Invoke(null);
      else
        return null;
    }

    /// <summary>
    /// Exceptions from Assembly.LoadFrom propagate to the caller. An assembly with no qualifying
    /// types is not recorded, and the method returns false.
    /// </summary>
    public static bool LoadPlugin(string pluginFileName)
    {
      Assembly assembly = Assembly.LoadFrom(pluginFileName);

      Type[] types = Plugins.LoadAssembly(assembly);
      if (types.Length == 0) return false;

      Plugins.assemblyList.Add(assembly);
      Plugins.evaluators[assembly] = types;
      Plugins.assemblyInformations[assembly] = Plugins.GetAssemblyInformation(assembly);

      foreach (Type type in types)
        Plugins.LoadEvaluator(type);

      return true;
    }

    private static Type[] LoadAssembly(Assembly assembly)
    {
      ArrayList result = new ArrayList();

      // A type qualifies when it is public, implements IEvaluator, and has a public parameterless
      // constructor, which CreateEvaluator relies on.
      foreach (Type type in assembly.GetTypes())
        if (type.IsPublic &&
          type.FindInterfaces(Plugins.InterfaceFilter, typeof(IEvaluator)).Length > 0 &&
          type.GetConstructor(Type.EmptyTypes) != null)
          result.Add(type);

      return (Type[])result.ToArray(typeof(Type));
    }

    private static bool InterfaceFilter(Type leftType, object rightType)
    {
      return leftType.Equals(rightType);
    }

    private static void LoadEvaluator(Type type)
    {
      object[] attributes = type.GetCustomAttributes(
        typeof(EvaluatorAttribute), true);

      // A type may carry several EvaluatorAttributes and is registered under each id; a repeated
      // id overwrites the earlier type.
      foreach (EvaluatorAttribute evaluator in attributes)
      {
        ILocalizedAttribute localizedAttribute = evaluator as ILocalizedAttribute;
        if (localizedAttribute != null)
          localizedAttribute.Assembly = type.Assembly;

        if (evaluator.IsAtomic)
          Plugins.atomicEvaluators[evaluator.CharId] = type;
        else
          Plugins.complexEvaluators[evaluator.StringId] = type;
      }
    }

    private static AssemblyPluginInformationAttribute GetAssemblyInformation(Assembly assembly)
    {
      AssemblyPluginInformationAttribute ret = Attribute.GetCustomAttribute(
        assembly, typeof(AssemblyPluginInformationAttribute), true)
        as AssemblyPluginInformationAttribute;

      if (ret != null) return ret;

      ret = new AssemblyPluginInformationAttribute(null);

      AssemblyTitleAttribute title = Attribute.GetCustomAttribute(assembly,
         typeof(AssemblyTitleAttribute), true) as AssemblyTitleAttribute;
      if (title != null)
        ret.Name = title.Title;
      else
      {
        AssemblyProductAttribute product = Attribute.GetCustomAttribute(assembly,
          typeof(AssemblyProductAttribute), true) as AssemblyProductAttribute;
        if (product != null)
          ret.Name = product.Product;
      }

      if (ret.Name == null)
        ret.Name = assembly.FullName;

      AssemblyDescriptionAttribute description = Attribute.GetCustomAttribute(assembly,
        typeof(AssemblyDescriptionAttribute), true) as AssemblyDescriptionAttribute;
      if (description != null)
        ret.Description = description.Description;

      AssemblyCopyrightAttribute copyright = Attribute.GetCustomAttribute(assembly,
        typeof(AssemblyCopyrightAttribute), true) as AssemblyCopyrightAttribute;
      if (copyright != null)
        ret.Copyright = copyright.Copyright;

      return ret;
    }

    #endregion

  }

}

using CybeRix.Greplace;
using CybeRix.Greplace.StandardPlugin;

// Name, description, copyright and the option page caption are keys in StandardPlugin.resx.
[assembly: AssemblyLocalizedPluginInformation("CybeRix.Greplace.StandardPlugin.StandardPlugin", "pluginName", Description = "pluginDescription", Copyright = "pluginCopyright")]
[assembly: LocalizedOptionPage("optionPage", typeof(OptionPage))]

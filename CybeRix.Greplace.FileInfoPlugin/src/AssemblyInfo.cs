using CybeRix.Greplace;
using CybeRix.Greplace.FileInfoPlugin;

// Name, description, copyright and the option page caption are keys in FileInfoPlugin.resx.
[assembly: AssemblyLocalizedPluginInformation("CybeRix.Greplace.FileInfoPlugin.FileInfoPlugin", "pluginName", Description = "pluginDescription", Copyright = "pluginCopyright")]
[assembly: LocalizedOptionPage("optionPage", typeof(OptionPage))]

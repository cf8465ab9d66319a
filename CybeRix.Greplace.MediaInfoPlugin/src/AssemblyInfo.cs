using CybeRix.Greplace;
using CybeRix.Greplace.MediaInfoPlugin;

// Name, description, copyright and the option page caption are keys in MediaInfoPlugin.resx.
[assembly: AssemblyLocalizedPluginInformation("CybeRix.Greplace.MediaInfoPlugin.MediaInfoPlugin", "pluginName", Description = "pluginDescription", Copyright = "pluginCopyright")]
[assembly: LocalizedOptionPage("optionPage", typeof(OptionPage))]

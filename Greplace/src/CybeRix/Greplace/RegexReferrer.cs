/*
 * Provides two right-click menus of regular-expression snippets: one for a search-pattern box and
 * one for a replacement box. Both insert text into whichever TextBox is assigned as TargetTextBox.
 * Neither menu exists until GrepTextMenu or ReplaceTextMenu is read; that read runs
 * InitializeMenu, which builds both trees through the resource-driven InitializeComponent, fills
 * the preset submenus and appends one submenu per plug-in assembly. Snippet items route to
 * contextMenu_Click, which takes the text after the caption's tab and either inserts it at the
 * caret or wraps the selection with it. Preset lists live in two arrays whose setters rebuild the
 * matching submenu.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CybeRix.Greplace
{
	public class RegexReferrer : System.Windows.Forms.UserControl
	{
		#region Designer

		/// <summary>
		/// Stays null until InitializeMenu runs, so InitializeMenu and both menu getters use a null
		/// check on it as the "menus built" flag.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu_grepText;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterEscapes;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterEscapes_tab;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterEscapes_carriageReturn;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterEscapes_lineFeed;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterEscapes_backSlash;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterEscapes_doller;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_wildCard;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_characterSet;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_characterSet_alphabet;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_characterSet_numberOrSign;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_word;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_nonword;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_whiteSpace;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_notWhiteSpace;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_number;
		private System.Windows.Forms.MenuItem contextMenu_grepText_characterClasses_notNumber;
		private System.Windows.Forms.MenuItem contextMenu_grepText_zeroWidthAssertions;
		private System.Windows.Forms.MenuItem contextMenu_grepText_zeroWidthAssertions_startOfLine;
		private System.Windows.Forms.MenuItem contextMenu_grepText_zeroWidthAssertions_endOfLine;
		private System.Windows.Forms.MenuItem contextMenu_grepText_zeroWidthAssertions_startOfText;
		private System.Windows.Forms.MenuItem contextMenu_grepText_zeroWidthAssertions_endOfText;
		private System.Windows.Forms.MenuItem contextMenu_grepText_zeroWidthAssertions_endOfLastLine;
		private System.Windows.Forms.MenuItem contextMenu_grepText_zeroWidthAssertions_wordBoundary;
		private System.Windows.Forms.MenuItem contextMenu_grepText_zeroWidthAssertions_notWordBoundary;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_0OrMore_longest;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_0OrMore_shortest;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_1OrMore_longest;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_1OrMore_shortest;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_0Or1_longest;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_0Or1_shortest;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_nTimes;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_nOrMore_longest;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_nOrMore_shortest;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_fromNtoM_longest;
		private System.Windows.Forms.MenuItem contextMenu_grepText_quantifiers_fromNtoM_shortest;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_normalCapturingGroup;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_namedCapturingGroup;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_option;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_option_ignoreCase;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_option_considerCase;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_option_singleLine;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_option_noSingleLine;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion;
		private System.Windows.Forms.MenuItem contextMenu_grepText_backreferenceConstructs;
		private System.Windows.Forms.MenuItem contextMenu_grepText_backreferenceConstructs_1stGroup;
		private System.Windows.Forms.MenuItem contextMenu_grepText_backreferenceConstructs_2ndGroup;
		private System.Windows.Forms.MenuItem contextMenu_grepText_backreferenceConstructs_3rdGroup;
		private System.Windows.Forms.MenuItem contextMenu_grepText_backreferenceConstructs_nthGroup;
		private System.Windows.Forms.MenuItem contextMenu_grepText_backreferenceConstructs_namedGroup;
		private System.Windows.Forms.MenuItem contextMenu_grepText_alternationConstructs;
		private System.Windows.Forms.MenuItem contextMenu_grepText_alternationConstructs_or;
		private System.Windows.Forms.MenuItem contextMenu_grepText_alternationConstructs_useExpression;
		private System.Windows.Forms.MenuItem contextMenu_grepText_alternationConstructs_useNamedGroup;
		/// <summary>
		/// Besides the designer items, this menu receives one extra submenu per plug-in assembly
		/// from AddEvaluatorUsages, appended after the designer items.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu_replaceText;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_characterEscapes;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_characterEscapes_tab;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_characterEscapes_carriageReturn;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_characterEscapes_lineFeed;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_characterEscapes_backSlash;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_characterEscapesdoller;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_backreferenceConstructs;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_backreferenceConstructs_entireMatch;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_backreferenceConstructs_1stGroup;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_backreferenceConstructs_2ndGroup;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_backreferenceConstructs_3rdGroup;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_backreferenceConstructs_nthGroup;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_backreferenceConstructs_namedGroup;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_backfeferenceConstructs_extention_splitter;
		/// <summary>
		/// Index 0 of this submenu is the edit item. The GrepTextPreset setter adds a separator and
		/// the preset entries after it.
		/// </summary>
		private System.Windows.Forms.MenuItem contextMenu_grepText_preset;
		private System.Windows.Forms.MenuItem contextMenu_grepText_preset_edit;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_preset_edit;
		private System.Windows.Forms.MenuItem contextMenu_replaceText_preset;
		private System.Windows.Forms.MenuItem contextMenu_grepText_groupingConstructs_noncapturingGroup_comment;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// One box is shared by both menus, so inserts from either menu go to whichever box was
		/// assigned last.
		/// </summary>
		private System.Windows.Forms.TextBox targetTextBox;
		/// <summary>
		/// Starts as an empty array rather than null, so the setters' Length check and foreach work
		/// before any presets are assigned.
		/// </summary>
		private CybeRix.Greplace.NamedRegex[] grepTextPreset = new CybeRix.Greplace.NamedRegex[0];
		private CybeRix.Greplace.NamedRegex[] replaceTextPreset = new CybeRix.Greplace.NamedRegex[0];

		/// <summary>
		/// Every caption, shortcut, visibility and enabled flag comes from the resource file, so
		/// the inserted syntax lives in the Text resources after a tab. Each leaf item is wired to
		/// contextMenu_Click, except the two preset edit items, which have their own handlers, and
		/// the replace menu's splitter, which has no handler. The Index values fix each item's
		/// position within its parent.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RegexReferrer));
			this.contextMenu_grepText = new System.Windows.Forms.ContextMenu();
			this.contextMenu_grepText_preset = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_preset_edit = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterEscapes = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterEscapes_tab = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterEscapes_carriageReturn = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterEscapes_lineFeed = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterEscapes_backSlash = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterEscapes_doller = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_wildCard = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_characterSet = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_characterSet_alphabet = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_characterSet_numberOrSign = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_word = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_nonword = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_whiteSpace = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_notWhiteSpace = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_number = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_characterClasses_notNumber = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_zeroWidthAssertions = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_zeroWidthAssertions_startOfLine = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_zeroWidthAssertions_endOfLine = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_zeroWidthAssertions_startOfText = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_zeroWidthAssertions_endOfText = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_zeroWidthAssertions_endOfLastLine = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_zeroWidthAssertions_wordBoundary = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_zeroWidthAssertions_notWordBoundary = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_0OrMore_longest = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_0OrMore_shortest = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_1OrMore_longest = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_1OrMore_shortest = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_0Or1_longest = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_0Or1_shortest = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_nTimes = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_nOrMore_longest = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_nOrMore_shortest = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_fromNtoM_longest = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_quantifiers_fromNtoM_shortest = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_normalCapturingGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_namedCapturingGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_option = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_option_ignoreCase = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_option_considerCase = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_option_singleLine = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_option_noSingleLine = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_comment = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_backreferenceConstructs = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_backreferenceConstructs_1stGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_backreferenceConstructs_2ndGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_backreferenceConstructs_3rdGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_backreferenceConstructs_nthGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_backreferenceConstructs_namedGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_alternationConstructs = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_alternationConstructs_or = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_alternationConstructs_useExpression = new System.Windows.Forms.MenuItem();
			this.contextMenu_grepText_alternationConstructs_useNamedGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText = new System.Windows.Forms.ContextMenu();
			this.contextMenu_replaceText_preset = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_preset_edit = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_characterEscapes = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_characterEscapes_tab = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_characterEscapes_carriageReturn = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_characterEscapes_lineFeed = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_characterEscapes_backSlash = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_characterEscapesdoller = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_backreferenceConstructs = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_backreferenceConstructs_entireMatch = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_backreferenceConstructs_1stGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_backreferenceConstructs_2ndGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_backreferenceConstructs_3rdGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_backreferenceConstructs_nthGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_backreferenceConstructs_namedGroup = new System.Windows.Forms.MenuItem();
			this.contextMenu_replaceText_backfeferenceConstructs_extention_splitter = new System.Windows.Forms.MenuItem();
			// 
			// contextMenu_grepText
			// 
			this.contextMenu_grepText.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.contextMenu_grepText_preset,
																								 this.contextMenu_grepText_characterEscapes,
																								 this.contextMenu_grepText_characterClasses,
																								 this.contextMenu_grepText_zeroWidthAssertions,
																								 this.contextMenu_grepText_quantifiers,
																								 this.contextMenu_grepText_groupingConstructs,
																								 this.contextMenu_grepText_backreferenceConstructs,
																								 this.contextMenu_grepText_alternationConstructs});
			this.contextMenu_grepText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu_grepText.RightToLeft")));
			// 
			// contextMenu_grepText_preset
			// 
			this.contextMenu_grepText_preset.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_preset.Enabled")));
			this.contextMenu_grepText_preset.Index = 0;
			this.contextMenu_grepText_preset.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										this.contextMenu_grepText_preset_edit});
			this.contextMenu_grepText_preset.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_preset.Shortcut")));
			this.contextMenu_grepText_preset.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_preset.ShowShortcut")));
			this.contextMenu_grepText_preset.Text = resources.GetString("contextMenu_grepText_preset.Text");
			this.contextMenu_grepText_preset.Visible = ((bool)(resources.GetObject("contextMenu_grepText_preset.Visible")));
			// 
			// contextMenu_grepText_preset_edit
			// 
			this.contextMenu_grepText_preset_edit.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_preset_edit.Enabled")));
			this.contextMenu_grepText_preset_edit.Index = 0;
			this.contextMenu_grepText_preset_edit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_preset_edit.Shortcut")));
			this.contextMenu_grepText_preset_edit.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_preset_edit.ShowShortcut")));
			this.contextMenu_grepText_preset_edit.Text = resources.GetString("contextMenu_grepText_preset_edit.Text");
			this.contextMenu_grepText_preset_edit.Visible = ((bool)(resources.GetObject("contextMenu_grepText_preset_edit.Visible")));
			this.contextMenu_grepText_preset_edit.Click += new System.EventHandler(this.contextMenu_grepText_preset_edit_Click);
			// 
			// contextMenu_grepText_characterEscapes
			// 
			this.contextMenu_grepText_characterEscapes.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes.Enabled")));
			this.contextMenu_grepText_characterEscapes.Index = 1;
			this.contextMenu_grepText_characterEscapes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																												  this.contextMenu_grepText_characterEscapes_tab,
																												  this.contextMenu_grepText_characterEscapes_carriageReturn,
																												  this.contextMenu_grepText_characterEscapes_lineFeed,
																												  this.contextMenu_grepText_characterEscapes_backSlash,
																												  this.contextMenu_grepText_characterEscapes_doller});
			this.contextMenu_grepText_characterEscapes.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterEscapes.Shortcut")));
			this.contextMenu_grepText_characterEscapes.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes.ShowShortcut")));
			this.contextMenu_grepText_characterEscapes.Text = resources.GetString("contextMenu_grepText_characterEscapes.Text");
			this.contextMenu_grepText_characterEscapes.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes.Visible")));
			// 
			// contextMenu_grepText_characterEscapes_tab
			// 
			this.contextMenu_grepText_characterEscapes_tab.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_tab.Enabled")));
			this.contextMenu_grepText_characterEscapes_tab.Index = 0;
			this.contextMenu_grepText_characterEscapes_tab.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterEscapes_tab.Shortcut")));
			this.contextMenu_grepText_characterEscapes_tab.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_tab.ShowShortcut")));
			this.contextMenu_grepText_characterEscapes_tab.Text = resources.GetString("contextMenu_grepText_characterEscapes_tab.Text");
			this.contextMenu_grepText_characterEscapes_tab.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_tab.Visible")));
			this.contextMenu_grepText_characterEscapes_tab.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterEscapes_carriageReturn
			// 
			this.contextMenu_grepText_characterEscapes_carriageReturn.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_carriageReturn.Enabled")));
			this.contextMenu_grepText_characterEscapes_carriageReturn.Index = 1;
			this.contextMenu_grepText_characterEscapes_carriageReturn.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterEscapes_carriageReturn.Shortcut")));
			this.contextMenu_grepText_characterEscapes_carriageReturn.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_carriageReturn.ShowShortcut")));
			this.contextMenu_grepText_characterEscapes_carriageReturn.Text = resources.GetString("contextMenu_grepText_characterEscapes_carriageReturn.Text");
			this.contextMenu_grepText_characterEscapes_carriageReturn.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_carriageReturn.Visible")));
			this.contextMenu_grepText_characterEscapes_carriageReturn.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterEscapes_lineFeed
			// 
			this.contextMenu_grepText_characterEscapes_lineFeed.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_lineFeed.Enabled")));
			this.contextMenu_grepText_characterEscapes_lineFeed.Index = 2;
			this.contextMenu_grepText_characterEscapes_lineFeed.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterEscapes_lineFeed.Shortcut")));
			this.contextMenu_grepText_characterEscapes_lineFeed.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_lineFeed.ShowShortcut")));
			this.contextMenu_grepText_characterEscapes_lineFeed.Text = resources.GetString("contextMenu_grepText_characterEscapes_lineFeed.Text");
			this.contextMenu_grepText_characterEscapes_lineFeed.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_lineFeed.Visible")));
			this.contextMenu_grepText_characterEscapes_lineFeed.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterEscapes_backSlash
			// 
			this.contextMenu_grepText_characterEscapes_backSlash.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_backSlash.Enabled")));
			this.contextMenu_grepText_characterEscapes_backSlash.Index = 3;
			this.contextMenu_grepText_characterEscapes_backSlash.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterEscapes_backSlash.Shortcut")));
			this.contextMenu_grepText_characterEscapes_backSlash.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_backSlash.ShowShortcut")));
			this.contextMenu_grepText_characterEscapes_backSlash.Text = resources.GetString("contextMenu_grepText_characterEscapes_backSlash.Text");
			this.contextMenu_grepText_characterEscapes_backSlash.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_backSlash.Visible")));
			this.contextMenu_grepText_characterEscapes_backSlash.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterEscapes_doller
			// 
			this.contextMenu_grepText_characterEscapes_doller.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_doller.Enabled")));
			this.contextMenu_grepText_characterEscapes_doller.Index = 4;
			this.contextMenu_grepText_characterEscapes_doller.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterEscapes_doller.Shortcut")));
			this.contextMenu_grepText_characterEscapes_doller.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_doller.ShowShortcut")));
			this.contextMenu_grepText_characterEscapes_doller.Text = resources.GetString("contextMenu_grepText_characterEscapes_doller.Text");
			this.contextMenu_grepText_characterEscapes_doller.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterEscapes_doller.Visible")));
			this.contextMenu_grepText_characterEscapes_doller.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterClasses
			// 
			this.contextMenu_grepText_characterClasses.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses.Enabled")));
			this.contextMenu_grepText_characterClasses.Index = 2;
			this.contextMenu_grepText_characterClasses.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																												  this.contextMenu_grepText_characterClasses_wildCard,
																												  this.contextMenu_grepText_characterClasses_characterSet,
																												  this.contextMenu_grepText_characterClasses_word,
																												  this.contextMenu_grepText_characterClasses_nonword,
																												  this.contextMenu_grepText_characterClasses_whiteSpace,
																												  this.contextMenu_grepText_characterClasses_notWhiteSpace,
																												  this.contextMenu_grepText_characterClasses_number,
																												  this.contextMenu_grepText_characterClasses_notNumber});
			this.contextMenu_grepText_characterClasses.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses.Shortcut")));
			this.contextMenu_grepText_characterClasses.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses.ShowShortcut")));
			this.contextMenu_grepText_characterClasses.Text = resources.GetString("contextMenu_grepText_characterClasses.Text");
			this.contextMenu_grepText_characterClasses.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses.Visible")));
			// 
			// contextMenu_grepText_characterClasses_wildCard
			// 
			this.contextMenu_grepText_characterClasses_wildCard.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_wildCard.Enabled")));
			this.contextMenu_grepText_characterClasses_wildCard.Index = 0;
			this.contextMenu_grepText_characterClasses_wildCard.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_wildCard.Shortcut")));
			this.contextMenu_grepText_characterClasses_wildCard.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_wildCard.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_wildCard.Text = resources.GetString("contextMenu_grepText_characterClasses_wildCard.Text");
			this.contextMenu_grepText_characterClasses_wildCard.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_wildCard.Visible")));
			this.contextMenu_grepText_characterClasses_wildCard.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterClasses_characterSet
			// 
			this.contextMenu_grepText_characterClasses_characterSet.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet.Enabled")));
			this.contextMenu_grepText_characterClasses_characterSet.Index = 1;
			this.contextMenu_grepText_characterClasses_characterSet.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																this.contextMenu_grepText_characterClasses_characterSet_alphabet,
																																this.contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet,
																																this.contextMenu_grepText_characterClasses_characterSet_numberOrSign});
			this.contextMenu_grepText_characterClasses_characterSet.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet.Shortcut")));
			this.contextMenu_grepText_characterClasses_characterSet.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_characterSet.Text = resources.GetString("contextMenu_grepText_characterClasses_characterSet.Text");
			this.contextMenu_grepText_characterClasses_characterSet.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet.Visible")));
			// 
			// contextMenu_grepText_characterClasses_characterSet_alphabet
			// 
			this.contextMenu_grepText_characterClasses_characterSet_alphabet.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_alphabet.Enabled")));
			this.contextMenu_grepText_characterClasses_characterSet_alphabet.Index = 0;
			this.contextMenu_grepText_characterClasses_characterSet_alphabet.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_alphabet.Shortcut")));
			this.contextMenu_grepText_characterClasses_characterSet_alphabet.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_alphabet.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_characterSet_alphabet.Text = resources.GetString("contextMenu_grepText_characterClasses_characterSet_alphabet.Text");
			this.contextMenu_grepText_characterClasses_characterSet_alphabet.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_alphabet.Visible")));
			this.contextMenu_grepText_characterClasses_characterSet_alphabet.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet
			// 
			this.contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.Enabled")));
			this.contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.Index = 1;
			this.contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.Shortcut")));
			this.contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.Text = resources.GetString("contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.Text");
			this.contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.Visible")));
			this.contextMenu_grepText_characterClasses_characterSet_numberOrAlphabet.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterClasses_characterSet_numberOrSign
			// 
			this.contextMenu_grepText_characterClasses_characterSet_numberOrSign.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_numberOrSign.Enabled")));
			this.contextMenu_grepText_characterClasses_characterSet_numberOrSign.Index = 2;
			this.contextMenu_grepText_characterClasses_characterSet_numberOrSign.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_numberOrSign.Shortcut")));
			this.contextMenu_grepText_characterClasses_characterSet_numberOrSign.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_numberOrSign.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_characterSet_numberOrSign.Text = resources.GetString("contextMenu_grepText_characterClasses_characterSet_numberOrSign.Text");
			this.contextMenu_grepText_characterClasses_characterSet_numberOrSign.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_characterSet_numberOrSign.Visible")));
			this.contextMenu_grepText_characterClasses_characterSet_numberOrSign.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterClasses_word
			// 
			this.contextMenu_grepText_characterClasses_word.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_word.Enabled")));
			this.contextMenu_grepText_characterClasses_word.Index = 2;
			this.contextMenu_grepText_characterClasses_word.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_word.Shortcut")));
			this.contextMenu_grepText_characterClasses_word.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_word.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_word.Text = resources.GetString("contextMenu_grepText_characterClasses_word.Text");
			this.contextMenu_grepText_characterClasses_word.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_word.Visible")));
			this.contextMenu_grepText_characterClasses_word.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterClasses_nonword
			// 
			this.contextMenu_grepText_characterClasses_nonword.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_nonword.Enabled")));
			this.contextMenu_grepText_characterClasses_nonword.Index = 3;
			this.contextMenu_grepText_characterClasses_nonword.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_nonword.Shortcut")));
			this.contextMenu_grepText_characterClasses_nonword.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_nonword.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_nonword.Text = resources.GetString("contextMenu_grepText_characterClasses_nonword.Text");
			this.contextMenu_grepText_characterClasses_nonword.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_nonword.Visible")));
			this.contextMenu_grepText_characterClasses_nonword.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterClasses_whiteSpace
			// 
			this.contextMenu_grepText_characterClasses_whiteSpace.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_whiteSpace.Enabled")));
			this.contextMenu_grepText_characterClasses_whiteSpace.Index = 4;
			this.contextMenu_grepText_characterClasses_whiteSpace.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_whiteSpace.Shortcut")));
			this.contextMenu_grepText_characterClasses_whiteSpace.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_whiteSpace.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_whiteSpace.Text = resources.GetString("contextMenu_grepText_characterClasses_whiteSpace.Text");
			this.contextMenu_grepText_characterClasses_whiteSpace.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_whiteSpace.Visible")));
			this.contextMenu_grepText_characterClasses_whiteSpace.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterClasses_notWhiteSpace
			// 
			this.contextMenu_grepText_characterClasses_notWhiteSpace.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_notWhiteSpace.Enabled")));
			this.contextMenu_grepText_characterClasses_notWhiteSpace.Index = 5;
			this.contextMenu_grepText_characterClasses_notWhiteSpace.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_notWhiteSpace.Shortcut")));
			this.contextMenu_grepText_characterClasses_notWhiteSpace.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_notWhiteSpace.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_notWhiteSpace.Text = resources.GetString("contextMenu_grepText_characterClasses_notWhiteSpace.Text");
			this.contextMenu_grepText_characterClasses_notWhiteSpace.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_notWhiteSpace.Visible")));
			this.contextMenu_grepText_characterClasses_notWhiteSpace.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterClasses_number
			// 
			this.contextMenu_grepText_characterClasses_number.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_number.Enabled")));
			this.contextMenu_grepText_characterClasses_number.Index = 6;
			this.contextMenu_grepText_characterClasses_number.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_number.Shortcut")));
			this.contextMenu_grepText_characterClasses_number.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_number.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_number.Text = resources.GetString("contextMenu_grepText_characterClasses_number.Text");
			this.contextMenu_grepText_characterClasses_number.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_number.Visible")));
			this.contextMenu_grepText_characterClasses_number.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_characterClasses_notNumber
			// 
			this.contextMenu_grepText_characterClasses_notNumber.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_notNumber.Enabled")));
			this.contextMenu_grepText_characterClasses_notNumber.Index = 7;
			this.contextMenu_grepText_characterClasses_notNumber.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_characterClasses_notNumber.Shortcut")));
			this.contextMenu_grepText_characterClasses_notNumber.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_notNumber.ShowShortcut")));
			this.contextMenu_grepText_characterClasses_notNumber.Text = resources.GetString("contextMenu_grepText_characterClasses_notNumber.Text");
			this.contextMenu_grepText_characterClasses_notNumber.Visible = ((bool)(resources.GetObject("contextMenu_grepText_characterClasses_notNumber.Visible")));
			this.contextMenu_grepText_characterClasses_notNumber.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_zeroWidthAssertions
			// 
			this.contextMenu_grepText_zeroWidthAssertions.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions.Enabled")));
			this.contextMenu_grepText_zeroWidthAssertions.Index = 3;
			this.contextMenu_grepText_zeroWidthAssertions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																													 this.contextMenu_grepText_zeroWidthAssertions_startOfLine,
																													 this.contextMenu_grepText_zeroWidthAssertions_endOfLine,
																													 this.contextMenu_grepText_zeroWidthAssertions_startOfText,
																													 this.contextMenu_grepText_zeroWidthAssertions_endOfText,
																													 this.contextMenu_grepText_zeroWidthAssertions_endOfLastLine,
																													 this.contextMenu_grepText_zeroWidthAssertions_wordBoundary,
																													 this.contextMenu_grepText_zeroWidthAssertions_notWordBoundary});
			this.contextMenu_grepText_zeroWidthAssertions.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions.Shortcut")));
			this.contextMenu_grepText_zeroWidthAssertions.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions.ShowShortcut")));
			this.contextMenu_grepText_zeroWidthAssertions.Text = resources.GetString("contextMenu_grepText_zeroWidthAssertions.Text");
			this.contextMenu_grepText_zeroWidthAssertions.Visible = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions.Visible")));
			// 
			// contextMenu_grepText_zeroWidthAssertions_startOfLine
			// 
			this.contextMenu_grepText_zeroWidthAssertions_startOfLine.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_startOfLine.Enabled")));
			this.contextMenu_grepText_zeroWidthAssertions_startOfLine.Index = 0;
			this.contextMenu_grepText_zeroWidthAssertions_startOfLine.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_startOfLine.Shortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_startOfLine.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_startOfLine.ShowShortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_startOfLine.Text = resources.GetString("contextMenu_grepText_zeroWidthAssertions_startOfLine.Text");
			this.contextMenu_grepText_zeroWidthAssertions_startOfLine.Visible = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_startOfLine.Visible")));
			this.contextMenu_grepText_zeroWidthAssertions_startOfLine.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_zeroWidthAssertions_endOfLine
			// 
			this.contextMenu_grepText_zeroWidthAssertions_endOfLine.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfLine.Enabled")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfLine.Index = 1;
			this.contextMenu_grepText_zeroWidthAssertions_endOfLine.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfLine.Shortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfLine.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfLine.ShowShortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfLine.Text = resources.GetString("contextMenu_grepText_zeroWidthAssertions_endOfLine.Text");
			this.contextMenu_grepText_zeroWidthAssertions_endOfLine.Visible = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfLine.Visible")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfLine.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_zeroWidthAssertions_startOfText
			// 
			this.contextMenu_grepText_zeroWidthAssertions_startOfText.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_startOfText.Enabled")));
			this.contextMenu_grepText_zeroWidthAssertions_startOfText.Index = 2;
			this.contextMenu_grepText_zeroWidthAssertions_startOfText.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_startOfText.Shortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_startOfText.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_startOfText.ShowShortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_startOfText.Text = resources.GetString("contextMenu_grepText_zeroWidthAssertions_startOfText.Text");
			this.contextMenu_grepText_zeroWidthAssertions_startOfText.Visible = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_startOfText.Visible")));
			this.contextMenu_grepText_zeroWidthAssertions_startOfText.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_zeroWidthAssertions_endOfText
			// 
			this.contextMenu_grepText_zeroWidthAssertions_endOfText.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfText.Enabled")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfText.Index = 3;
			this.contextMenu_grepText_zeroWidthAssertions_endOfText.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfText.Shortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfText.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfText.ShowShortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfText.Text = resources.GetString("contextMenu_grepText_zeroWidthAssertions_endOfText.Text");
			this.contextMenu_grepText_zeroWidthAssertions_endOfText.Visible = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfText.Visible")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfText.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_zeroWidthAssertions_endOfLastLine
			// 
			this.contextMenu_grepText_zeroWidthAssertions_endOfLastLine.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfLastLine.Enabled")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfLastLine.Index = 4;
			this.contextMenu_grepText_zeroWidthAssertions_endOfLastLine.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfLastLine.Shortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfLastLine.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfLastLine.ShowShortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfLastLine.Text = resources.GetString("contextMenu_grepText_zeroWidthAssertions_endOfLastLine.Text");
			this.contextMenu_grepText_zeroWidthAssertions_endOfLastLine.Visible = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_endOfLastLine.Visible")));
			this.contextMenu_grepText_zeroWidthAssertions_endOfLastLine.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_zeroWidthAssertions_wordBoundary
			// 
			this.contextMenu_grepText_zeroWidthAssertions_wordBoundary.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_wordBoundary.Enabled")));
			this.contextMenu_grepText_zeroWidthAssertions_wordBoundary.Index = 5;
			this.contextMenu_grepText_zeroWidthAssertions_wordBoundary.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_wordBoundary.Shortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_wordBoundary.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_wordBoundary.ShowShortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_wordBoundary.Text = resources.GetString("contextMenu_grepText_zeroWidthAssertions_wordBoundary.Text");
			this.contextMenu_grepText_zeroWidthAssertions_wordBoundary.Visible = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_wordBoundary.Visible")));
			this.contextMenu_grepText_zeroWidthAssertions_wordBoundary.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_zeroWidthAssertions_notWordBoundary
			// 
			this.contextMenu_grepText_zeroWidthAssertions_notWordBoundary.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_notWordBoundary.Enabled")));
			this.contextMenu_grepText_zeroWidthAssertions_notWordBoundary.Index = 6;
			this.contextMenu_grepText_zeroWidthAssertions_notWordBoundary.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_notWordBoundary.Shortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_notWordBoundary.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_notWordBoundary.ShowShortcut")));
			this.contextMenu_grepText_zeroWidthAssertions_notWordBoundary.Text = resources.GetString("contextMenu_grepText_zeroWidthAssertions_notWordBoundary.Text");
			this.contextMenu_grepText_zeroWidthAssertions_notWordBoundary.Visible = ((bool)(resources.GetObject("contextMenu_grepText_zeroWidthAssertions_notWordBoundary.Visible")));
			this.contextMenu_grepText_zeroWidthAssertions_notWordBoundary.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers
			// 
			this.contextMenu_grepText_quantifiers.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers.Enabled")));
			this.contextMenu_grepText_quantifiers.Index = 4;
			this.contextMenu_grepText_quantifiers.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											 this.contextMenu_grepText_quantifiers_0OrMore_longest,
																											 this.contextMenu_grepText_quantifiers_0OrMore_shortest,
																											 this.contextMenu_grepText_quantifiers_1OrMore_longest,
																											 this.contextMenu_grepText_quantifiers_1OrMore_shortest,
																											 this.contextMenu_grepText_quantifiers_0Or1_longest,
																											 this.contextMenu_grepText_quantifiers_0Or1_shortest,
																											 this.contextMenu_grepText_quantifiers_nTimes,
																											 this.contextMenu_grepText_quantifiers_nOrMore_longest,
																											 this.contextMenu_grepText_quantifiers_nOrMore_shortest,
																											 this.contextMenu_grepText_quantifiers_fromNtoM_longest,
																											 this.contextMenu_grepText_quantifiers_fromNtoM_shortest});
			this.contextMenu_grepText_quantifiers.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers.Shortcut")));
			this.contextMenu_grepText_quantifiers.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers.ShowShortcut")));
			this.contextMenu_grepText_quantifiers.Text = resources.GetString("contextMenu_grepText_quantifiers.Text");
			this.contextMenu_grepText_quantifiers.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers.Visible")));
			// 
			// contextMenu_grepText_quantifiers_0OrMore_longest
			// 
			this.contextMenu_grepText_quantifiers_0OrMore_longest.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0OrMore_longest.Enabled")));
			this.contextMenu_grepText_quantifiers_0OrMore_longest.Index = 0;
			this.contextMenu_grepText_quantifiers_0OrMore_longest.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_0OrMore_longest.Shortcut")));
			this.contextMenu_grepText_quantifiers_0OrMore_longest.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0OrMore_longest.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_0OrMore_longest.Text = resources.GetString("contextMenu_grepText_quantifiers_0OrMore_longest.Text");
			this.contextMenu_grepText_quantifiers_0OrMore_longest.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0OrMore_longest.Visible")));
			this.contextMenu_grepText_quantifiers_0OrMore_longest.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers_0OrMore_shortest
			// 
			this.contextMenu_grepText_quantifiers_0OrMore_shortest.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0OrMore_shortest.Enabled")));
			this.contextMenu_grepText_quantifiers_0OrMore_shortest.Index = 1;
			this.contextMenu_grepText_quantifiers_0OrMore_shortest.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_0OrMore_shortest.Shortcut")));
			this.contextMenu_grepText_quantifiers_0OrMore_shortest.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0OrMore_shortest.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_0OrMore_shortest.Text = resources.GetString("contextMenu_grepText_quantifiers_0OrMore_shortest.Text");
			this.contextMenu_grepText_quantifiers_0OrMore_shortest.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0OrMore_shortest.Visible")));
			this.contextMenu_grepText_quantifiers_0OrMore_shortest.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers_1OrMore_longest
			// 
			this.contextMenu_grepText_quantifiers_1OrMore_longest.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_1OrMore_longest.Enabled")));
			this.contextMenu_grepText_quantifiers_1OrMore_longest.Index = 2;
			this.contextMenu_grepText_quantifiers_1OrMore_longest.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_1OrMore_longest.Shortcut")));
			this.contextMenu_grepText_quantifiers_1OrMore_longest.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_1OrMore_longest.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_1OrMore_longest.Text = resources.GetString("contextMenu_grepText_quantifiers_1OrMore_longest.Text");
			this.contextMenu_grepText_quantifiers_1OrMore_longest.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_1OrMore_longest.Visible")));
			this.contextMenu_grepText_quantifiers_1OrMore_longest.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers_1OrMore_shortest
			// 
			this.contextMenu_grepText_quantifiers_1OrMore_shortest.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_1OrMore_shortest.Enabled")));
			this.contextMenu_grepText_quantifiers_1OrMore_shortest.Index = 3;
			this.contextMenu_grepText_quantifiers_1OrMore_shortest.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_1OrMore_shortest.Shortcut")));
			this.contextMenu_grepText_quantifiers_1OrMore_shortest.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_1OrMore_shortest.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_1OrMore_shortest.Text = resources.GetString("contextMenu_grepText_quantifiers_1OrMore_shortest.Text");
			this.contextMenu_grepText_quantifiers_1OrMore_shortest.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_1OrMore_shortest.Visible")));
			this.contextMenu_grepText_quantifiers_1OrMore_shortest.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers_0Or1_longest
			// 
			this.contextMenu_grepText_quantifiers_0Or1_longest.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0Or1_longest.Enabled")));
			this.contextMenu_grepText_quantifiers_0Or1_longest.Index = 4;
			this.contextMenu_grepText_quantifiers_0Or1_longest.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_0Or1_longest.Shortcut")));
			this.contextMenu_grepText_quantifiers_0Or1_longest.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0Or1_longest.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_0Or1_longest.Text = resources.GetString("contextMenu_grepText_quantifiers_0Or1_longest.Text");
			this.contextMenu_grepText_quantifiers_0Or1_longest.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0Or1_longest.Visible")));
			this.contextMenu_grepText_quantifiers_0Or1_longest.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers_0Or1_shortest
			// 
			this.contextMenu_grepText_quantifiers_0Or1_shortest.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0Or1_shortest.Enabled")));
			this.contextMenu_grepText_quantifiers_0Or1_shortest.Index = 5;
			this.contextMenu_grepText_quantifiers_0Or1_shortest.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_0Or1_shortest.Shortcut")));
			this.contextMenu_grepText_quantifiers_0Or1_shortest.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0Or1_shortest.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_0Or1_shortest.Text = resources.GetString("contextMenu_grepText_quantifiers_0Or1_shortest.Text");
			this.contextMenu_grepText_quantifiers_0Or1_shortest.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_0Or1_shortest.Visible")));
			this.contextMenu_grepText_quantifiers_0Or1_shortest.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers_nTimes
			// 
			this.contextMenu_grepText_quantifiers_nTimes.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_nTimes.Enabled")));
			this.contextMenu_grepText_quantifiers_nTimes.Index = 6;
			this.contextMenu_grepText_quantifiers_nTimes.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_nTimes.Shortcut")));
			this.contextMenu_grepText_quantifiers_nTimes.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_nTimes.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_nTimes.Text = resources.GetString("contextMenu_grepText_quantifiers_nTimes.Text");
			this.contextMenu_grepText_quantifiers_nTimes.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_nTimes.Visible")));
			this.contextMenu_grepText_quantifiers_nTimes.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers_nOrMore_longest
			// 
			this.contextMenu_grepText_quantifiers_nOrMore_longest.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_nOrMore_longest.Enabled")));
			this.contextMenu_grepText_quantifiers_nOrMore_longest.Index = 7;
			this.contextMenu_grepText_quantifiers_nOrMore_longest.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_nOrMore_longest.Shortcut")));
			this.contextMenu_grepText_quantifiers_nOrMore_longest.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_nOrMore_longest.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_nOrMore_longest.Text = resources.GetString("contextMenu_grepText_quantifiers_nOrMore_longest.Text");
			this.contextMenu_grepText_quantifiers_nOrMore_longest.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_nOrMore_longest.Visible")));
			this.contextMenu_grepText_quantifiers_nOrMore_longest.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers_nOrMore_shortest
			// 
			this.contextMenu_grepText_quantifiers_nOrMore_shortest.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_nOrMore_shortest.Enabled")));
			this.contextMenu_grepText_quantifiers_nOrMore_shortest.Index = 8;
			this.contextMenu_grepText_quantifiers_nOrMore_shortest.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_nOrMore_shortest.Shortcut")));
			this.contextMenu_grepText_quantifiers_nOrMore_shortest.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_nOrMore_shortest.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_nOrMore_shortest.Text = resources.GetString("contextMenu_grepText_quantifiers_nOrMore_shortest.Text");
			this.contextMenu_grepText_quantifiers_nOrMore_shortest.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_nOrMore_shortest.Visible")));
			this.contextMenu_grepText_quantifiers_nOrMore_shortest.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers_fromNtoM_longest
			// 
			this.contextMenu_grepText_quantifiers_fromNtoM_longest.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_fromNtoM_longest.Enabled")));
			this.contextMenu_grepText_quantifiers_fromNtoM_longest.Index = 9;
			this.contextMenu_grepText_quantifiers_fromNtoM_longest.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_fromNtoM_longest.Shortcut")));
			this.contextMenu_grepText_quantifiers_fromNtoM_longest.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_fromNtoM_longest.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_fromNtoM_longest.Text = resources.GetString("contextMenu_grepText_quantifiers_fromNtoM_longest.Text");
			this.contextMenu_grepText_quantifiers_fromNtoM_longest.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_fromNtoM_longest.Visible")));
			this.contextMenu_grepText_quantifiers_fromNtoM_longest.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_quantifiers_fromNtoM_shortest
			// 
			this.contextMenu_grepText_quantifiers_fromNtoM_shortest.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_fromNtoM_shortest.Enabled")));
			this.contextMenu_grepText_quantifiers_fromNtoM_shortest.Index = 10;
			this.contextMenu_grepText_quantifiers_fromNtoM_shortest.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_quantifiers_fromNtoM_shortest.Shortcut")));
			this.contextMenu_grepText_quantifiers_fromNtoM_shortest.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_fromNtoM_shortest.ShowShortcut")));
			this.contextMenu_grepText_quantifiers_fromNtoM_shortest.Text = resources.GetString("contextMenu_grepText_quantifiers_fromNtoM_shortest.Text");
			this.contextMenu_grepText_quantifiers_fromNtoM_shortest.Visible = ((bool)(resources.GetObject("contextMenu_grepText_quantifiers_fromNtoM_shortest.Visible")));
			this.contextMenu_grepText_quantifiers_fromNtoM_shortest.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs
			// 
			this.contextMenu_grepText_groupingConstructs.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs.Enabled")));
			this.contextMenu_grepText_groupingConstructs.Index = 5;
			this.contextMenu_grepText_groupingConstructs.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																													 this.contextMenu_grepText_groupingConstructs_normalCapturingGroup,
																													 this.contextMenu_grepText_groupingConstructs_namedCapturingGroup,
																													 this.contextMenu_grepText_groupingConstructs_option,
																													 this.contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression,
																													 this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion,
																													 this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion,
																													 this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion,
																													 this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion,
																													 this.contextMenu_grepText_groupingConstructs_noncapturingGroup_comment});
			this.contextMenu_grepText_groupingConstructs.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs.Shortcut")));
			this.contextMenu_grepText_groupingConstructs.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs.Text = resources.GetString("contextMenu_grepText_groupingConstructs.Text");
			this.contextMenu_grepText_groupingConstructs.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs.Visible")));
			// 
			// contextMenu_grepText_groupingConstructs_normalCapturingGroup
			// 
			this.contextMenu_grepText_groupingConstructs_normalCapturingGroup.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_normalCapturingGroup.Enabled")));
			this.contextMenu_grepText_groupingConstructs_normalCapturingGroup.Index = 0;
			this.contextMenu_grepText_groupingConstructs_normalCapturingGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_normalCapturingGroup.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_normalCapturingGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_normalCapturingGroup.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_normalCapturingGroup.Text = resources.GetString("contextMenu_grepText_groupingConstructs_normalCapturingGroup.Text");
			this.contextMenu_grepText_groupingConstructs_normalCapturingGroup.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_normalCapturingGroup.Visible")));
			this.contextMenu_grepText_groupingConstructs_normalCapturingGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_namedCapturingGroup
			// 
			this.contextMenu_grepText_groupingConstructs_namedCapturingGroup.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_namedCapturingGroup.Enabled")));
			this.contextMenu_grepText_groupingConstructs_namedCapturingGroup.Index = 1;
			this.contextMenu_grepText_groupingConstructs_namedCapturingGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_namedCapturingGroup.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_namedCapturingGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_namedCapturingGroup.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_namedCapturingGroup.Text = resources.GetString("contextMenu_grepText_groupingConstructs_namedCapturingGroup.Text");
			this.contextMenu_grepText_groupingConstructs_namedCapturingGroup.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_namedCapturingGroup.Visible")));
			this.contextMenu_grepText_groupingConstructs_namedCapturingGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_option
			// 
			this.contextMenu_grepText_groupingConstructs_option.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option.Enabled")));
			this.contextMenu_grepText_groupingConstructs_option.Index = 2;
			this.contextMenu_grepText_groupingConstructs_option.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																														  this.contextMenu_grepText_groupingConstructs_option_ignoreCase,
																														  this.contextMenu_grepText_groupingConstructs_option_considerCase,
																														  this.contextMenu_grepText_groupingConstructs_option_singleLine,
																														  this.contextMenu_grepText_groupingConstructs_option_noSingleLine,
																														  this.contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace,
																														  this.contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace});
			this.contextMenu_grepText_groupingConstructs_option.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_option.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_option.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_option.Text = resources.GetString("contextMenu_grepText_groupingConstructs_option.Text");
			this.contextMenu_grepText_groupingConstructs_option.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option.Visible")));
			// 
			// contextMenu_grepText_groupingConstructs_option_ignoreCase
			// 
			this.contextMenu_grepText_groupingConstructs_option_ignoreCase.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_ignoreCase.Enabled")));
			this.contextMenu_grepText_groupingConstructs_option_ignoreCase.Index = 0;
			this.contextMenu_grepText_groupingConstructs_option_ignoreCase.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_ignoreCase.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_option_ignoreCase.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_ignoreCase.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_option_ignoreCase.Text = resources.GetString("contextMenu_grepText_groupingConstructs_option_ignoreCase.Text");
			this.contextMenu_grepText_groupingConstructs_option_ignoreCase.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_ignoreCase.Visible")));
			this.contextMenu_grepText_groupingConstructs_option_ignoreCase.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_option_considerCase
			// 
			this.contextMenu_grepText_groupingConstructs_option_considerCase.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_considerCase.Enabled")));
			this.contextMenu_grepText_groupingConstructs_option_considerCase.Index = 1;
			this.contextMenu_grepText_groupingConstructs_option_considerCase.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_considerCase.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_option_considerCase.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_considerCase.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_option_considerCase.Text = resources.GetString("contextMenu_grepText_groupingConstructs_option_considerCase.Text");
			this.contextMenu_grepText_groupingConstructs_option_considerCase.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_considerCase.Visible")));
			this.contextMenu_grepText_groupingConstructs_option_considerCase.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_option_singleLine
			// 
			this.contextMenu_grepText_groupingConstructs_option_singleLine.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_singleLine.Enabled")));
			this.contextMenu_grepText_groupingConstructs_option_singleLine.Index = 2;
			this.contextMenu_grepText_groupingConstructs_option_singleLine.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_singleLine.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_option_singleLine.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_singleLine.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_option_singleLine.Text = resources.GetString("contextMenu_grepText_groupingConstructs_option_singleLine.Text");
			this.contextMenu_grepText_groupingConstructs_option_singleLine.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_singleLine.Visible")));
			this.contextMenu_grepText_groupingConstructs_option_singleLine.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_option_noSingleLine
			// 
			this.contextMenu_grepText_groupingConstructs_option_noSingleLine.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_noSingleLine.Enabled")));
			this.contextMenu_grepText_groupingConstructs_option_noSingleLine.Index = 3;
			this.contextMenu_grepText_groupingConstructs_option_noSingleLine.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_noSingleLine.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_option_noSingleLine.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_noSingleLine.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_option_noSingleLine.Text = resources.GetString("contextMenu_grepText_groupingConstructs_option_noSingleLine.Text");
			this.contextMenu_grepText_groupingConstructs_option_noSingleLine.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_noSingleLine.Visible")));
			this.contextMenu_grepText_groupingConstructs_option_noSingleLine.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace
			// 
			this.contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.Enabled")));
			this.contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.Index = 4;
			this.contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.Text = resources.GetString("contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.Text");
			this.contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.Visible")));
			this.contextMenu_grepText_groupingConstructs_option_ignoreWhiteSpace.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace
			// 
			this.contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.Enabled")));
			this.contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.Index = 5;
			this.contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.Text = resources.GetString("contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.Text");
			this.contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.Visible")));
			this.contextMenu_grepText_groupingConstructs_option_incudeWhiteSpace.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression
			// 
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.Enabled")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.Index = 3;
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.Text = resources.GetString("contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.Text");
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.Visible")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_nonbacktrackingSubexpression.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion
			// 
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.Enabled")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.Index = 4;
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.Text = resources.GetString("contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.Text");
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.Visible")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookaheadAssertion.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion
			// 
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.Enabled")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.Index = 5;
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.Text = resources.GetString("contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.Text");
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.Visible")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookaheadAssertion.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion
			// 
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.Enabled")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.Index = 6;
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.Text = resources.GetString("contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.Text");
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.Visible")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_positiveLookbehindAssertion.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion
			// 
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.Enabled")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.Index = 7;
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.Text = resources.GetString("contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.Text");
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.Visible")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_negativeLookbehindAssertion.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_groupingConstructs_noncapturingGroup_comment
			// 
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.Enabled")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.Index = 8;
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.Shortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.ShowShortcut")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.Text = resources.GetString("contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.Text");
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.Visible = ((bool)(resources.GetObject("contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.Visible")));
			this.contextMenu_grepText_groupingConstructs_noncapturingGroup_comment.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_backreferenceConstructs
			// 
			this.contextMenu_grepText_backreferenceConstructs.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs.Enabled")));
			this.contextMenu_grepText_backreferenceConstructs.Index = 6;
			this.contextMenu_grepText_backreferenceConstructs.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																													  this.contextMenu_grepText_backreferenceConstructs_1stGroup,
																													  this.contextMenu_grepText_backreferenceConstructs_2ndGroup,
																													  this.contextMenu_grepText_backreferenceConstructs_3rdGroup,
																													  this.contextMenu_grepText_backreferenceConstructs_nthGroup,
																													  this.contextMenu_grepText_backreferenceConstructs_namedGroup});
			this.contextMenu_grepText_backreferenceConstructs.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_backreferenceConstructs.Shortcut")));
			this.contextMenu_grepText_backreferenceConstructs.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs.ShowShortcut")));
			this.contextMenu_grepText_backreferenceConstructs.Text = resources.GetString("contextMenu_grepText_backreferenceConstructs.Text");
			this.contextMenu_grepText_backreferenceConstructs.Visible = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs.Visible")));
			// 
			// contextMenu_grepText_backreferenceConstructs_1stGroup
			// 
			this.contextMenu_grepText_backreferenceConstructs_1stGroup.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_1stGroup.Enabled")));
			this.contextMenu_grepText_backreferenceConstructs_1stGroup.Index = 0;
			this.contextMenu_grepText_backreferenceConstructs_1stGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_1stGroup.Shortcut")));
			this.contextMenu_grepText_backreferenceConstructs_1stGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_1stGroup.ShowShortcut")));
			this.contextMenu_grepText_backreferenceConstructs_1stGroup.Text = resources.GetString("contextMenu_grepText_backreferenceConstructs_1stGroup.Text");
			this.contextMenu_grepText_backreferenceConstructs_1stGroup.Visible = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_1stGroup.Visible")));
			this.contextMenu_grepText_backreferenceConstructs_1stGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_backreferenceConstructs_2ndGroup
			// 
			this.contextMenu_grepText_backreferenceConstructs_2ndGroup.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_2ndGroup.Enabled")));
			this.contextMenu_grepText_backreferenceConstructs_2ndGroup.Index = 1;
			this.contextMenu_grepText_backreferenceConstructs_2ndGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_2ndGroup.Shortcut")));
			this.contextMenu_grepText_backreferenceConstructs_2ndGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_2ndGroup.ShowShortcut")));
			this.contextMenu_grepText_backreferenceConstructs_2ndGroup.Text = resources.GetString("contextMenu_grepText_backreferenceConstructs_2ndGroup.Text");
			this.contextMenu_grepText_backreferenceConstructs_2ndGroup.Visible = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_2ndGroup.Visible")));
			this.contextMenu_grepText_backreferenceConstructs_2ndGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_backreferenceConstructs_3rdGroup
			// 
			this.contextMenu_grepText_backreferenceConstructs_3rdGroup.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_3rdGroup.Enabled")));
			this.contextMenu_grepText_backreferenceConstructs_3rdGroup.Index = 2;
			this.contextMenu_grepText_backreferenceConstructs_3rdGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_3rdGroup.Shortcut")));
			this.contextMenu_grepText_backreferenceConstructs_3rdGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_3rdGroup.ShowShortcut")));
			this.contextMenu_grepText_backreferenceConstructs_3rdGroup.Text = resources.GetString("contextMenu_grepText_backreferenceConstructs_3rdGroup.Text");
			this.contextMenu_grepText_backreferenceConstructs_3rdGroup.Visible = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_3rdGroup.Visible")));
			this.contextMenu_grepText_backreferenceConstructs_3rdGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_backreferenceConstructs_nthGroup
			// 
			this.contextMenu_grepText_backreferenceConstructs_nthGroup.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_nthGroup.Enabled")));
			this.contextMenu_grepText_backreferenceConstructs_nthGroup.Index = 3;
			this.contextMenu_grepText_backreferenceConstructs_nthGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_nthGroup.Shortcut")));
			this.contextMenu_grepText_backreferenceConstructs_nthGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_nthGroup.ShowShortcut")));
			this.contextMenu_grepText_backreferenceConstructs_nthGroup.Text = resources.GetString("contextMenu_grepText_backreferenceConstructs_nthGroup.Text");
			this.contextMenu_grepText_backreferenceConstructs_nthGroup.Visible = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_nthGroup.Visible")));
			this.contextMenu_grepText_backreferenceConstructs_nthGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_backreferenceConstructs_namedGroup
			// 
			this.contextMenu_grepText_backreferenceConstructs_namedGroup.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_namedGroup.Enabled")));
			this.contextMenu_grepText_backreferenceConstructs_namedGroup.Index = 4;
			this.contextMenu_grepText_backreferenceConstructs_namedGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_namedGroup.Shortcut")));
			this.contextMenu_grepText_backreferenceConstructs_namedGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_namedGroup.ShowShortcut")));
			this.contextMenu_grepText_backreferenceConstructs_namedGroup.Text = resources.GetString("contextMenu_grepText_backreferenceConstructs_namedGroup.Text");
			this.contextMenu_grepText_backreferenceConstructs_namedGroup.Visible = ((bool)(resources.GetObject("contextMenu_grepText_backreferenceConstructs_namedGroup.Visible")));
			this.contextMenu_grepText_backreferenceConstructs_namedGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_alternationConstructs
			// 
			this.contextMenu_grepText_alternationConstructs.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs.Enabled")));
			this.contextMenu_grepText_alternationConstructs.Index = 7;
			this.contextMenu_grepText_alternationConstructs.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																													this.contextMenu_grepText_alternationConstructs_or,
																													this.contextMenu_grepText_alternationConstructs_useExpression,
																													this.contextMenu_grepText_alternationConstructs_useNamedGroup});
			this.contextMenu_grepText_alternationConstructs.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_alternationConstructs.Shortcut")));
			this.contextMenu_grepText_alternationConstructs.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs.ShowShortcut")));
			this.contextMenu_grepText_alternationConstructs.Text = resources.GetString("contextMenu_grepText_alternationConstructs.Text");
			this.contextMenu_grepText_alternationConstructs.Visible = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs.Visible")));
			// 
			// contextMenu_grepText_alternationConstructs_or
			// 
			this.contextMenu_grepText_alternationConstructs_or.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs_or.Enabled")));
			this.contextMenu_grepText_alternationConstructs_or.Index = 0;
			this.contextMenu_grepText_alternationConstructs_or.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_alternationConstructs_or.Shortcut")));
			this.contextMenu_grepText_alternationConstructs_or.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs_or.ShowShortcut")));
			this.contextMenu_grepText_alternationConstructs_or.Text = resources.GetString("contextMenu_grepText_alternationConstructs_or.Text");
			this.contextMenu_grepText_alternationConstructs_or.Visible = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs_or.Visible")));
			this.contextMenu_grepText_alternationConstructs_or.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_alternationConstructs_useExpression
			// 
			this.contextMenu_grepText_alternationConstructs_useExpression.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs_useExpression.Enabled")));
			this.contextMenu_grepText_alternationConstructs_useExpression.Index = 1;
			this.contextMenu_grepText_alternationConstructs_useExpression.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_alternationConstructs_useExpression.Shortcut")));
			this.contextMenu_grepText_alternationConstructs_useExpression.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs_useExpression.ShowShortcut")));
			this.contextMenu_grepText_alternationConstructs_useExpression.Text = resources.GetString("contextMenu_grepText_alternationConstructs_useExpression.Text");
			this.contextMenu_grepText_alternationConstructs_useExpression.Visible = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs_useExpression.Visible")));
			this.contextMenu_grepText_alternationConstructs_useExpression.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_grepText_alternationConstructs_useNamedGroup
			// 
			this.contextMenu_grepText_alternationConstructs_useNamedGroup.Enabled = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs_useNamedGroup.Enabled")));
			this.contextMenu_grepText_alternationConstructs_useNamedGroup.Index = 2;
			this.contextMenu_grepText_alternationConstructs_useNamedGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_grepText_alternationConstructs_useNamedGroup.Shortcut")));
			this.contextMenu_grepText_alternationConstructs_useNamedGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs_useNamedGroup.ShowShortcut")));
			this.contextMenu_grepText_alternationConstructs_useNamedGroup.Text = resources.GetString("contextMenu_grepText_alternationConstructs_useNamedGroup.Text");
			this.contextMenu_grepText_alternationConstructs_useNamedGroup.Visible = ((bool)(resources.GetObject("contextMenu_grepText_alternationConstructs_useNamedGroup.Visible")));
			this.contextMenu_grepText_alternationConstructs_useNamedGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText
			// 
			this.contextMenu_replaceText.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									this.contextMenu_replaceText_preset,
																									this.contextMenu_replaceText_characterEscapes,
																									this.contextMenu_replaceText_backreferenceConstructs,
																									this.contextMenu_replaceText_backfeferenceConstructs_extention_splitter});
			this.contextMenu_replaceText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu_replaceText.RightToLeft")));
			// 
			// contextMenu_replaceText_preset
			// 
			this.contextMenu_replaceText_preset.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_preset.Enabled")));
			this.contextMenu_replaceText_preset.Index = 0;
			this.contextMenu_replaceText_preset.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										   this.contextMenu_replaceText_preset_edit});
			this.contextMenu_replaceText_preset.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_preset.Shortcut")));
			this.contextMenu_replaceText_preset.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_preset.ShowShortcut")));
			this.contextMenu_replaceText_preset.Text = resources.GetString("contextMenu_replaceText_preset.Text");
			this.contextMenu_replaceText_preset.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_preset.Visible")));
			// 
			// contextMenu_replaceText_preset_edit
			// 
			this.contextMenu_replaceText_preset_edit.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_preset_edit.Enabled")));
			this.contextMenu_replaceText_preset_edit.Index = 0;
			this.contextMenu_replaceText_preset_edit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_preset_edit.Shortcut")));
			this.contextMenu_replaceText_preset_edit.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_preset_edit.ShowShortcut")));
			this.contextMenu_replaceText_preset_edit.Text = resources.GetString("contextMenu_replaceText_preset_edit.Text");
			this.contextMenu_replaceText_preset_edit.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_preset_edit.Visible")));
			this.contextMenu_replaceText_preset_edit.Click += new System.EventHandler(this.contextMenu_replaceText_preset_edit_Click);
			// 
			// contextMenu_replaceText_characterEscapes
			// 
			this.contextMenu_replaceText_characterEscapes.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes.Enabled")));
			this.contextMenu_replaceText_characterEscapes.Index = 1;
			this.contextMenu_replaceText_characterEscapes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																													 this.contextMenu_replaceText_characterEscapes_tab,
																													 this.contextMenu_replaceText_characterEscapes_carriageReturn,
																													 this.contextMenu_replaceText_characterEscapes_lineFeed,
																													 this.contextMenu_replaceText_characterEscapes_backSlash,
																													 this.contextMenu_replaceText_characterEscapesdoller});
			this.contextMenu_replaceText_characterEscapes.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_characterEscapes.Shortcut")));
			this.contextMenu_replaceText_characterEscapes.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes.ShowShortcut")));
			this.contextMenu_replaceText_characterEscapes.Text = resources.GetString("contextMenu_replaceText_characterEscapes.Text");
			this.contextMenu_replaceText_characterEscapes.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes.Visible")));
			// 
			// contextMenu_replaceText_characterEscapes_tab
			// 
			this.contextMenu_replaceText_characterEscapes_tab.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_tab.Enabled")));
			this.contextMenu_replaceText_characterEscapes_tab.Index = 0;
			this.contextMenu_replaceText_characterEscapes_tab.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_characterEscapes_tab.Shortcut")));
			this.contextMenu_replaceText_characterEscapes_tab.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_tab.ShowShortcut")));
			this.contextMenu_replaceText_characterEscapes_tab.Text = resources.GetString("contextMenu_replaceText_characterEscapes_tab.Text");
			this.contextMenu_replaceText_characterEscapes_tab.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_tab.Visible")));
			this.contextMenu_replaceText_characterEscapes_tab.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_characterEscapes_carriageReturn
			// 
			this.contextMenu_replaceText_characterEscapes_carriageReturn.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_carriageReturn.Enabled")));
			this.contextMenu_replaceText_characterEscapes_carriageReturn.Index = 1;
			this.contextMenu_replaceText_characterEscapes_carriageReturn.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_characterEscapes_carriageReturn.Shortcut")));
			this.contextMenu_replaceText_characterEscapes_carriageReturn.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_carriageReturn.ShowShortcut")));
			this.contextMenu_replaceText_characterEscapes_carriageReturn.Text = resources.GetString("contextMenu_replaceText_characterEscapes_carriageReturn.Text");
			this.contextMenu_replaceText_characterEscapes_carriageReturn.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_carriageReturn.Visible")));
			this.contextMenu_replaceText_characterEscapes_carriageReturn.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_characterEscapes_lineFeed
			// 
			this.contextMenu_replaceText_characterEscapes_lineFeed.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_lineFeed.Enabled")));
			this.contextMenu_replaceText_characterEscapes_lineFeed.Index = 2;
			this.contextMenu_replaceText_characterEscapes_lineFeed.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_characterEscapes_lineFeed.Shortcut")));
			this.contextMenu_replaceText_characterEscapes_lineFeed.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_lineFeed.ShowShortcut")));
			this.contextMenu_replaceText_characterEscapes_lineFeed.Text = resources.GetString("contextMenu_replaceText_characterEscapes_lineFeed.Text");
			this.contextMenu_replaceText_characterEscapes_lineFeed.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_lineFeed.Visible")));
			this.contextMenu_replaceText_characterEscapes_lineFeed.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_characterEscapes_backSlash
			// 
			this.contextMenu_replaceText_characterEscapes_backSlash.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_backSlash.Enabled")));
			this.contextMenu_replaceText_characterEscapes_backSlash.Index = 3;
			this.contextMenu_replaceText_characterEscapes_backSlash.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_characterEscapes_backSlash.Shortcut")));
			this.contextMenu_replaceText_characterEscapes_backSlash.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_backSlash.ShowShortcut")));
			this.contextMenu_replaceText_characterEscapes_backSlash.Text = resources.GetString("contextMenu_replaceText_characterEscapes_backSlash.Text");
			this.contextMenu_replaceText_characterEscapes_backSlash.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapes_backSlash.Visible")));
			this.contextMenu_replaceText_characterEscapes_backSlash.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_characterEscapesdoller
			// 
			this.contextMenu_replaceText_characterEscapesdoller.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapesdoller.Enabled")));
			this.contextMenu_replaceText_characterEscapesdoller.Index = 4;
			this.contextMenu_replaceText_characterEscapesdoller.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_characterEscapesdoller.Shortcut")));
			this.contextMenu_replaceText_characterEscapesdoller.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapesdoller.ShowShortcut")));
			this.contextMenu_replaceText_characterEscapesdoller.Text = resources.GetString("contextMenu_replaceText_characterEscapesdoller.Text");
			this.contextMenu_replaceText_characterEscapesdoller.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_characterEscapesdoller.Visible")));
			this.contextMenu_replaceText_characterEscapesdoller.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_backreferenceConstructs
			// 
			this.contextMenu_replaceText_backreferenceConstructs.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs.Enabled")));
			this.contextMenu_replaceText_backreferenceConstructs.Index = 2;
			this.contextMenu_replaceText_backreferenceConstructs.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																															 this.contextMenu_replaceText_backreferenceConstructs_entireMatch,
																															 this.contextMenu_replaceText_backreferenceConstructs_1stGroup,
																															 this.contextMenu_replaceText_backreferenceConstructs_2ndGroup,
																															 this.contextMenu_replaceText_backreferenceConstructs_3rdGroup,
																															 this.contextMenu_replaceText_backreferenceConstructs_nthGroup,
																															 this.contextMenu_replaceText_backreferenceConstructs_namedGroup});
			this.contextMenu_replaceText_backreferenceConstructs.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs.Shortcut")));
			this.contextMenu_replaceText_backreferenceConstructs.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs.ShowShortcut")));
			this.contextMenu_replaceText_backreferenceConstructs.Text = resources.GetString("contextMenu_replaceText_backreferenceConstructs.Text");
			this.contextMenu_replaceText_backreferenceConstructs.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs.Visible")));
			// 
			// contextMenu_replaceText_backreferenceConstructs_entireMatch
			// 
			this.contextMenu_replaceText_backreferenceConstructs_entireMatch.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_entireMatch.Enabled")));
			this.contextMenu_replaceText_backreferenceConstructs_entireMatch.Index = 0;
			this.contextMenu_replaceText_backreferenceConstructs_entireMatch.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_entireMatch.Shortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_entireMatch.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_entireMatch.ShowShortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_entireMatch.Text = resources.GetString("contextMenu_replaceText_backreferenceConstructs_entireMatch.Text");
			this.contextMenu_replaceText_backreferenceConstructs_entireMatch.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_entireMatch.Visible")));
			this.contextMenu_replaceText_backreferenceConstructs_entireMatch.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_backreferenceConstructs_1stGroup
			// 
			this.contextMenu_replaceText_backreferenceConstructs_1stGroup.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_1stGroup.Enabled")));
			this.contextMenu_replaceText_backreferenceConstructs_1stGroup.Index = 1;
			this.contextMenu_replaceText_backreferenceConstructs_1stGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_1stGroup.Shortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_1stGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_1stGroup.ShowShortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_1stGroup.Text = resources.GetString("contextMenu_replaceText_backreferenceConstructs_1stGroup.Text");
			this.contextMenu_replaceText_backreferenceConstructs_1stGroup.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_1stGroup.Visible")));
			this.contextMenu_replaceText_backreferenceConstructs_1stGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_backreferenceConstructs_2ndGroup
			// 
			this.contextMenu_replaceText_backreferenceConstructs_2ndGroup.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_2ndGroup.Enabled")));
			this.contextMenu_replaceText_backreferenceConstructs_2ndGroup.Index = 2;
			this.contextMenu_replaceText_backreferenceConstructs_2ndGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_2ndGroup.Shortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_2ndGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_2ndGroup.ShowShortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_2ndGroup.Text = resources.GetString("contextMenu_replaceText_backreferenceConstructs_2ndGroup.Text");
			this.contextMenu_replaceText_backreferenceConstructs_2ndGroup.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_2ndGroup.Visible")));
			this.contextMenu_replaceText_backreferenceConstructs_2ndGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_backreferenceConstructs_3rdGroup
			// 
			this.contextMenu_replaceText_backreferenceConstructs_3rdGroup.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_3rdGroup.Enabled")));
			this.contextMenu_replaceText_backreferenceConstructs_3rdGroup.Index = 3;
			this.contextMenu_replaceText_backreferenceConstructs_3rdGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_3rdGroup.Shortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_3rdGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_3rdGroup.ShowShortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_3rdGroup.Text = resources.GetString("contextMenu_replaceText_backreferenceConstructs_3rdGroup.Text");
			this.contextMenu_replaceText_backreferenceConstructs_3rdGroup.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_3rdGroup.Visible")));
			this.contextMenu_replaceText_backreferenceConstructs_3rdGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_backreferenceConstructs_nthGroup
			// 
			this.contextMenu_replaceText_backreferenceConstructs_nthGroup.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_nthGroup.Enabled")));
			this.contextMenu_replaceText_backreferenceConstructs_nthGroup.Index = 4;
			this.contextMenu_replaceText_backreferenceConstructs_nthGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_nthGroup.Shortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_nthGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_nthGroup.ShowShortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_nthGroup.Text = resources.GetString("contextMenu_replaceText_backreferenceConstructs_nthGroup.Text");
			this.contextMenu_replaceText_backreferenceConstructs_nthGroup.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_nthGroup.Visible")));
			this.contextMenu_replaceText_backreferenceConstructs_nthGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_backreferenceConstructs_namedGroup
			// 
			this.contextMenu_replaceText_backreferenceConstructs_namedGroup.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_namedGroup.Enabled")));
			this.contextMenu_replaceText_backreferenceConstructs_namedGroup.Index = 5;
			this.contextMenu_replaceText_backreferenceConstructs_namedGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_namedGroup.Shortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_namedGroup.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_namedGroup.ShowShortcut")));
			this.contextMenu_replaceText_backreferenceConstructs_namedGroup.Text = resources.GetString("contextMenu_replaceText_backreferenceConstructs_namedGroup.Text");
			this.contextMenu_replaceText_backreferenceConstructs_namedGroup.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_backreferenceConstructs_namedGroup.Visible")));
			this.contextMenu_replaceText_backreferenceConstructs_namedGroup.Click += new System.EventHandler(this.contextMenu_Click);
			// 
			// contextMenu_replaceText_backfeferenceConstructs_extention_splitter
			// 
			this.contextMenu_replaceText_backfeferenceConstructs_extention_splitter.Enabled = ((bool)(resources.GetObject("contextMenu_replaceText_backfeferenceConstructs_extention_splitter.Enabled")));
			this.contextMenu_replaceText_backfeferenceConstructs_extention_splitter.Index = 3;
			this.contextMenu_replaceText_backfeferenceConstructs_extention_splitter.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("contextMenu_replaceText_backfeferenceConstructs_extention_splitter.Shortcut")));
			this.contextMenu_replaceText_backfeferenceConstructs_extention_splitter.ShowShortcut = ((bool)(resources.GetObject("contextMenu_replaceText_backfeferenceConstructs_extention_splitter.ShowShortcut")));
			this.contextMenu_replaceText_backfeferenceConstructs_extention_splitter.Text = resources.GetString("contextMenu_replaceText_backfeferenceConstructs_extention_splitter.Text");
			this.contextMenu_replaceText_backfeferenceConstructs_extention_splitter.Visible = ((bool)(resources.GetObject("contextMenu_replaceText_backfeferenceConstructs_extention_splitter.Visible")));
			// 
			// RegexReferrer
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "RegexReferrer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}

		#endregion

		public RegexReferrer()
		{
			// This call is required by the Windows.Forms Designer.
			if (DesignMode) {
				// When not in design mode, the menus are built on demand by InitializeMenu rather
				// than here.
				InitializeComponent();
			}
		}

		/// <summary>
		/// The designer container is disposed only on an explicit Dispose call; when disposing is
		/// false, only the base class cleanup runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The order matters: InitializeComponent must run first, because both preset setters
		/// return early while their submenu fields are null. The replace presets are reassigned
		/// after the plug-in submenus are appended. Their setter removes and reinserts the preset
		/// submenu at index 0, so it stays first while the plug-in submenus stay at the end.
		/// </summary>
		private void InitializeMenu()
		{
			// Runs once. The menus are created lazily the first time GrepTextMenu or
			// ReplaceTextMenu is read.
			if (contextMenu_grepText != null) return;

			// Designerの設定を使用してMenuItemを作成
			InitializeComponent();

			// Greplaceプリセットを登録
			GrepTextPreset = GrepTextPreset;
			
			// 評価器とオプションページを登録
			foreach(System.Reflection.Assembly assembly in Plugins.Assemblies)
			{
				// Each plug-in that contributes anything gets its own submenu, added to the end of
				// the replace-text menu.
				AddEvaluatorUsages(assembly);
			}

			// HACK:Evaluatorが登録されたReplaceTextに対してプリセットを登録するためにセットしなおす
			ReplaceTextPreset = ReplaceTextPreset;
		}

		private void AddEvaluatorUsages(System.Reflection.Assembly assembly)
		{
			// The submenu is captioned with the plug-in's name from Plugins.GetInformation and
			// collects that assembly's option pages and evaluator snippets.
			MenuItem item = new MenuItem(Plugins.GetInformation(assembly).Name);

			// splitterCount is the number of items added by the previous group. It is 2 after an
			// assembly-level option page, so the next group is always set off by a separator.
			int splitterCount=0;

			//オプション
			OptionPageAttribute pageAttribute = System.Attribute.GetCustomAttribute(assembly, typeof(OptionPageAttribute), true) as OptionPageAttribute;
			if(pageAttribute != null) 
			{
				// The assembly is handed to a localizable attribute before its Caption is read.
				ILocalizedAttribute localized = pageAttribute as ILocalizedAttribute;
				if(localized != null) localized.Assembly = assembly;
				item.MenuItems.Add(new OptionPageMenuItem(pageAttribute.Caption, new EventHandler(optionPage_Click), pageAttribute.Type));
				splitterCount=2;
			}

			// 評価器
			Type[] types = Plugins.GetEvaluators(assembly);
			// Worked trace: an assembly page sets splitterCount to 2. Evaluator A with one usage
			// gives count 1, and 1*2 is nonzero with splitterCount>1, so a separator is added and
			// splitterCount becomes 1. Evaluator B with one usage gives 1*1 with neither value
			// above 1, so no separator. Evaluator C with three usages gets a separator because
			// count>1.
			for (int i = 0; i < types.Length; i++)
			{
				// Counts this evaluator's items: its own option page, if any, plus one per
				// EvaluatorUsageAttribute.
				int count = 0;
				// オプション
				pageAttribute = System.Attribute.GetCustomAttribute(types[i], typeof(OptionPageAttribute), true) as OptionPageAttribute;
				if(pageAttribute != null) 
				{
					ILocalizedAttribute localized = pageAttribute as ILocalizedAttribute;
					if(localized != null) localized.Assembly = assembly;
					// This option page item is added before the separator check below, so a
					// separator falls between the evaluator's option page and its usages rather
					// than ahead of the page.
					item.MenuItems.Add(new OptionPageMenuItem(pageAttribute.Caption, new EventHandler(optionPage_Click), pageAttribute.Type));
					count++;
				}

				// 評価器情報
				object[] attributes = types[i].GetCustomAttributes(typeof(EvaluatorUsageAttribute), true);

				count += attributes.Length;
				// A separator goes in only when both this group and the previous one are
				// non-empty, and one of them has more than one item. So two single-item groups sit
				// next to each other with no separator.
				if(count * splitterCount != 0) 
				{
					if(splitterCount>1 || count > 1) 
					{
						item.MenuItems.Add("-");
					}
				}

				foreach(EvaluatorUsageAttribute attribute in attributes)
				{
					// The assembly is set before Caption and Sample are read, as for option pages
					// above.
					ILocalizedAttribute localized = attribute as ILocalizedAttribute;
					if(localized != null) localized.Assembly = assembly;
					// The caption and the sample are joined by a tab, which contextMenu_Click
					// splits on to find the text to insert.
					item.MenuItems.Add(new System.Windows.Forms.MenuItem(attribute.Caption + "\t" + attribute.Sample, new EventHandler(contextMenu_Click)));
				}

				// Groups that add nothing leave splitterCount unchanged, so the separator check
				// compares against the last group that did add items.
				if(count > 0) splitterCount = count;
			}

			// Plug-ins that add no items do not get an empty submenu.
			if(item.MenuItems.Count > 0) contextMenu_replaceText.MenuItems.Add(item);
		}

		private void optionPage_Click(object sender, EventArgs e)
		{
			// The sender is cast with as, so the handler only makes sense for OptionPageMenuItem
			// instances created in AddEvaluatorUsages.
			OptionPageMenuItem menu = sender as OptionPageMenuItem;
			
			// The option page type must have a public parameterless constructor. Creating the
			// instance is the whole action; nothing is kept.
			menu.Type.GetConstructor(Type.EmptyTypes).Invoke(null);
		}

		private void contextMenu_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Clicks are ignored until a target box is set. Any exception during insertion is
				// swallowed, so a failed insert is silent.
				if (TargetTextBox == null) return;

				System.Windows.Forms.MenuItem item = (System.Windows.Forms.MenuItem) sender;
				// Items without a tab insert nothing, but focus still returns to the text box.
				int i = item.Text.IndexOf('\t');
				if (i >= 0)
				{
					string itemText = item.Text.Substring(i + 1);
					string[] strs;
					// A menu caption ends in a tab followed by the syntax to insert. One token
					// after the tab is inserted at the caret; two tokens separated by a space wrap
					// the selection, the first before and the second after it. For example, a
					// selection "abc" with the tokens "(" and ")" becomes "(abc)". Only strs[0]
					// and strs[1] are used, so any further tokens are dropped.
					strs = itemText.Split(new char[]{' '});
					
					// 置換文字列のとき
					int start=TargetTextBox.SelectionStart;
					int length=TargetTextBox.SelectionLength;
					if(strs.Length==1)
					{
						// 文字列を挿入する
						TargetTextBox.SelectionStart=start+length;					//パフォーマンス対策：スクロールを発生させない（挿入文字列が長大な場合には無意味）
						TargetTextBox.SelectionLength=0;							//パフォーマンス対策：スクロールを発生させない（挿入文字列が長大な場合には無意味）
						// SelectedText replaces the selection as EM_REPLACESEL does, which Mono's
						// managed text box never receives. Because the caret was collapsed first,
						// this inserts text and never overwrites the selection.
						TargetTextBox.SelectedText = strs[0];
						// カーソルを挿入後に戻す(選択解除＋ソフトリターン対策＋パフォーマンス対策）
						TargetTextBox.Select(start + length + itemText.Length , 0);
					}
					else // 前後の置換のとき
					{
						// コンテキストメニューで選択した文字列を囲む
						//  現在行よりも後ろに記載すると該当オプションが表示されない
						TargetTextBox.SelectedText = strs[0] + TargetTextBox.SelectedText + strs[1];
						// 挿入した文字列分選択を後ろにずらす
						TargetTextBox.Select(start+strs[0].Length, length);
					}
				}
				
				// Focus goes back to the target box after every click, including clicks on items
				// with no tab.
				TargetTextBox.Focus();
			}
			catch {}
		}

		/// <summary>
		/// A plain field accessor with no side effects. It does not attach either menu to the box;
		/// callers read GrepTextMenu or ReplaceTextMenu and assign them separately.
		/// </summary>
		[Browsable(false)]
		public System.Windows.Forms.TextBox TargetTextBox
		{
			get
			{return targetTextBox;}
			set
			{targetTextBox = value;}
		}

		/// <summary>
		/// The dialog receives the current array and hands back a new one. Because the array
		/// reaches the menu only through the setter, the submenu always matches the stored presets.
		/// </summary>
		private void contextMenu_grepText_preset_edit_Click(object sender, EventArgs e)
		{
			using(NamedRegexDialog dialog = new NamedRegexDialog())
			{
				dialog.RegularExpressions = GrepTextPreset;
				// The "edit" item is disabled while the modal dialog is open, so it cannot be
				// opened a second time. It is re-enabled whether the dialog is accepted or
				// cancelled.
				contextMenu_grepText_preset_edit.Enabled = false;
				if(dialog.ShowDialog(this) == DialogResult.OK) 
				{
					// The presets change only on OK. Reassigning through the setter rebuilds the
					// submenu.
					GrepTextPreset = dialog.RegularExpressions;
				}
				contextMenu_grepText_preset_edit.Enabled = true;
			}
		}

		/// <summary>
		/// Mirrors the search-preset editor, but targets the replacement presets and their submenu.
		/// </summary>
		private void contextMenu_replaceText_preset_edit_Click(object sender, EventArgs e)
		{
			using(NamedRegexDialog dialog = new NamedRegexDialog())
			{
				// Marks the dialog as editing replacement presets rather than search presets.
				dialog.IsReplaceText=true;
				dialog.RegularExpressions = ReplaceTextPreset;
				contextMenu_replaceText_preset_edit.Enabled = false;
				if(dialog.ShowDialog(this) == DialogResult.OK) 
				{
					ReplaceTextPreset = dialog.RegularExpressions;
				}
				contextMenu_replaceText_preset_edit.Enabled = true;
			}
		}

		/// <summary>
		/// item.Index is the position within the preset submenu. For example, with three presets
		/// the submenu is edit, separator, P0, P1, P2, so clicking P1 gives Index 3, and 3 - 2 = 1
		/// selects grepTextPreset[1].
		/// </summary>
		private void contextMenu_grepText_preset_Click(object sender, EventArgs e)
		{
			MenuItem item = (MenuItem) sender;

			// The offset of 2 skips the "edit" item at index 0 and the separator at index 1 that
			// the preset setters add ahead of the first preset. Changing that layout shifts every
			// preset lookup.
			string regex=grepTextPreset[item.Index-2].Regex;
			// The preset replaces the whole text of the box, not just the selection.
			TargetTextBox.Text=regex;
		}

		private void contextMenu_replaceText_preset_Click(object sender, EventArgs e)
		{
			MenuItem item = (MenuItem) sender;

			// Same layout as the search presets: the "edit" item, then a separator, then presets
			// in array order.
			string regex=replaceTextPreset[item.Index-2].Regex;
			TargetTextBox.Text=regex;
		}

		[Browsable(false)]
		public NamedRegex[] GrepTextPreset
		{
			// Preset entries are rebuilt from the array each time, in array order, so the submenu
			// position minus 2 maps straight back to the array index used by the click handler.
			set
			{
				grepTextPreset = value;
				// Before the menus are built, only the array is stored. InitializeMenu later
				// assigns the property to itself to create the menu items.
				if (contextMenu_grepText_preset == null) return;
				// Everything after the "edit" item at index 0 is cleared, so setting the presets
				// again rebuilds the list instead of appending to it.
				while (contextMenu_grepText_preset.MenuItems.Count > 1)
				{					
					contextMenu_grepText_preset.MenuItems.RemoveAt(1);
				}
				// A separator is added only when there are presets, so an empty array leaves the
				// "edit" item on its own.
				if (grepTextPreset.Length != 0)
				{
					contextMenu_grepText_preset.MenuItems.Add("-");
				}
				foreach(NamedRegex regex in grepTextPreset)
				{
					contextMenu_grepText_preset.MenuItems.Add(new MenuItem(regex.Name, new EventHandler(contextMenu_grepText_preset_Click)));
				}
				// The preset submenu is removed and re-added at position 0, which keeps it first
				// in the top-level menu after its children change.
				contextMenu_grepText.MenuItems.RemoveAt(0);
				contextMenu_grepText.MenuItems.Add(0, contextMenu_grepText_preset);
			}
			get
			{return grepTextPreset;}
		}

		[Browsable(false)]
		public NamedRegex[] ReplaceTextPreset
		{
			// Same steps as the GrepTextPreset setter, applied to the replacement menu.
			// Reinserting at index 0 keeps the preset submenu ahead of the plug-in submenus that
			// AddEvaluatorUsages appended at the end.
			set
			{
				replaceTextPreset = value;
				if (contextMenu_replaceText_preset == null) return;
				while (contextMenu_replaceText_preset.MenuItems.Count > 1)
				{					
					contextMenu_replaceText_preset.MenuItems.RemoveAt(1);
				}
				if (replaceTextPreset.Length != 0)
				{
					contextMenu_replaceText_preset.MenuItems.Add("-");
				}
				foreach(NamedRegex regex in replaceTextPreset)
				{
					contextMenu_replaceText_preset.MenuItems.Add(new MenuItem(regex.Name, new EventHandler(contextMenu_replaceText_preset_Click)));
				}
				contextMenu_replaceText.MenuItems.RemoveAt(0);
				contextMenu_replaceText.MenuItems.Add(0, contextMenu_replaceText_preset);
			}
			get
			{return replaceTextPreset;}
		}

		/// <summary>
		/// Hidden from the property grid. The getter builds the menus on first read, so the
		/// returned menu already holds its presets and plug-in items.
		/// </summary>
		[Browsable(false)]
		public System.Windows.Forms.ContextMenu GrepTextMenu
		{
			get
			{
				// Reading either menu builds both of them.
				if (this.contextMenu_grepText == null) InitializeMenu();
				return this.contextMenu_grepText;
			}
		}

		[Browsable(false)]
		public System.Windows.Forms.ContextMenu ReplaceTextMenu
		{
			// Either getter may trigger InitializeMenu; whichever is read first builds both menus,
			// and later reads return the same instances.
			get
			{
				if (this.contextMenu_replaceText == null) InitializeMenu();
				return this.contextMenu_replaceText;
			}
		}

		/// <summary>
		/// A menu item that also carries the option page type for optionPage_Click to create.
		/// </summary>
		public class OptionPageMenuItem : MenuItem 
		{
			/// <summary>
			/// The option page class that optionPage_Click creates through its public parameterless
			/// constructor.
			/// </summary>
			private Type type;
	
			/// <summary>
			/// Passes the caption and click handler to MenuItem and keeps the page type alongside
			/// them, so the shared handler can tell which page to create.
			/// </summary>
			public OptionPageMenuItem(string caption, EventHandler handler, Type type) : base(caption, handler)
			{
				this.Type = type;
			}

			public Type Type
			{
				get {return type;}
				set {type = value;}
			}
		}
	}
}

/*
 * Holds one piece of a grepped name or file text: either a regex match that can be replaced, or
 * the plain text between matches. A path splits its name or contents into an ordered list of these
 * pieces. UpdateResult computes each match's new text through the replacer, and Replace commits it
 * into BeforeReplace, so joining the pieces in order gives the new name or file. Toggling
 * ShouldReplace raises an event that the owning path uses to recompute its selection state.
 */
using System;
using System.Text.RegularExpressions;

namespace CybeRix.Greplace.GreppedDatas
{
    public class GreppedText : GreppedData, IGreppedText
    {
        /// <summary>
        /// Starts selected, so every match is replaced unless it is deselected; the getter still
        /// reports false for plain pieces, because CanReplace is false for them.
        /// </summary>
        private bool shouldReplace = true;

        public override bool CanReplace
        {
            get
            {
                // Only pieces made from a match can be replaced; plain text pieces hold
                // Match.Empty.
                return Match != Match.Empty;
            }
        }

        public override bool ShouldReplace
        {
            get { return CanReplace && shouldReplace; }
            set
            {
                // Fires only on a real change, so setting the same value again does not make the
                // parent path recompute its state.
                if (value != shouldReplace)
                {
                    shouldReplace = value;
                    OnShouldReplaceChanged(EventArgs.Empty);
                }
            }
        }

        public override string Name
        {
            get
            {
                if (Line != -1)
                {
                    // Content matches show their line number, with at least three digits, e.g. 7
                    // gives "007".
                    return Line.ToString("000");
                }
                // Name matches are built with line -1 and are all shown under this fixed label.
                return "Name";
            }
        }

        public override string BeforeReplace
        {
            get { return beforeReplace; }
        }
        private string beforeReplace;

        public override string AfterReplace
        {
            get { return afterReplace; }
        }
        private string afterReplace;

        public override string BehindText
        {
            get { return behindText; }
        }
        private string behindText;

        public override string AheadText
        {
            get { return aheadText; }
        }
        private string aheadText;

        public Match Match
        {
            get
            {
                // Null both for plain pieces and after Replace; returning Match.Empty makes
                // CanReplace false in both cases.
                if (match == null)
                {
                    return Match.Empty;
                }
                return match;
            }
        }
        private Match match;

        public int Line
        {
            get { return line; }
        }
        private int line;

        public int Column
        {
            get { return column; }
        }
        private int column;

        public int Index
        {
            get { return index; }
        }
        private int index;

        /// <summary>
        /// Builds a replaceable piece: line is 1-based for contents and -1 for names, and
        /// behindText and aheadText are the text before and after the match.
        /// </summary>
        public GreppedText(GreppedPath parent, Match match, int line, int column, int index, string behindText, string aheadText)
            : base(parent)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            if (match == null)
            {
                throw new ArgumentNullException("match");
            }
            // Match.Empty is not successful, so this keeps match pieces apart from plain ones and
            // keeps CanReplace true for them.
            if (!match.Success)
            {
                throw new ArgumentException("match.Success must be true");
            }
            if (line < -1)
            {
                throw new ArgumentException("line must be -1 for file name, or non-negative value.");
            }
            if (column < 0)
            {
                throw new ArgumentException("column must be non-negative value.");
            }
            if (index < 0)
            {
                throw new ArgumentException("index must be non-negative value.");
            }
            if (behindText == null)
            {
                throw new ArgumentNullException("behindText");
            }
            if (aheadText == null)
            {
                throw new ArgumentNullException("aheadText");
            }

            this.match = match;
            // The old matched text; Replace later overwrites it with the new text.
            this.beforeReplace = match.Value;
            this.line = line;
            this.column = column;
            this.index = index;
            this.behindText = behindText;
            // Only the 64 characters next to the match are kept on each side, which bounds the
            // context shown for long lines.
            if (behindText.Length > 64)
            {
                this.behindText = behindText.Substring(behindText.Length - 64);
            }
            this.aheadText = aheadText;
            if (aheadText.Length > 64)
            {
                this.aheadText = aheadText.Substring(0, 64);
            }
        }
        /// <summary>
        /// Builds a plain piece that is written back unchanged.
        /// </summary>
        public GreppedText(GreppedPath parent, string text)
            : base(parent)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            this.match = Match.Empty;
            this.beforeReplace = text;
            // Plain pieces use 0 for line, column and index, so Name is "000" for them.
            this.line = 0;
            this.column = 0;
            this.index = 0;
            this.behindText = string.Empty;
            this.aheadText = string.Empty;
        }

        /// <summary>
        /// Recomputed on every call, so a change of replacer shows after the next update.
        /// ResultChanged is raised only for matches whose new text differs, for example when "abc"
        /// first maps to "" and then to "x".
        /// </summary>
        public override void UpdateResult()
        {
            string oldValue;
            if (CanReplace)
            {
                oldValue = AfterReplace;

                // With no replacer set, a match is replaced by an empty string.
                if (GreplaceOption.Replacer == null)
                {
                    afterReplace = string.Empty;
                }
                else
                {
                    afterReplace = GreplaceOption.Replacer.Replace(this, match);
                }

                if (AfterReplace != oldValue)
                {
                    OnResultChanged(EventArgs.Empty);
                }
            }
            else
            {
                // Plain pieces keep their text unchanged.
                afterReplace = BeforeReplace;
            }
        }

        /// <summary>
        /// Does nothing for plain pieces or deselected matches, so their BeforeReplace keeps the
        /// old text that the owning path writes back.
        /// </summary>
        public override void Replace()
        {
            if (!CanReplace)
            {
                return;
            }
            if (!ShouldReplace)
            {
                return;
            }

            // Dropping the match turns the piece into plain text, so it cannot be replaced a
            // second time.
            match = null;
            // The owner reads BeforeReplace after this call, so setting it to the new text is what
            // puts the replacement in the file or name; AfterReplace keeps the same value.
            beforeReplace = AfterReplace;
        }
    }
}

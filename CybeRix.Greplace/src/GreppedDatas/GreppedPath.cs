using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;

namespace CybeRix.Greplace.GreppedDatas
{
	/// <summary>
	/// Represents a file or directory.
	/// </summary>
	public abstract class GreppedPath : GreppedData, IGreppedPath
	{
		/// <summary>
		/// Gets the <see cref="GreppedDirectory"/> of its parent.
		/// </summary>
		public new GreppedDirectory Parent
		{
			// The cast relies on every path being created with a GreppedDirectory parent, which
			// the constructor below requires by signature.
			get { return (GreppedDirectory) base.Parent; }
		}

		/// <summary>
		/// Gets the name grepped.
		/// </summary>
		public override string Name
		{
			get { return BeforeReplace; }
		}

		/// <summary>
		/// Gets the before replace text.
		/// </summary>
		public override string BeforeReplace
		{
			get { return beforeReplace; }
		}
		/// <summary>
		/// Updated after a rename, so the path properties follow the name now on disk.
		/// </summary>
		private string beforeReplace;

        /// <summary>
        /// Gets the after replace text.
        /// </summary>
        public override string AfterReplace
		{
			get { return afterReplace; }
		}
		private string afterReplace;

		/// <summary>
		/// Gets the behind text.
		/// </summary>
		public override string BehindText
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets the ahead text.
		/// </summary>
		public override string AheadText
		{
			get { return string.Empty; }
		}

		/// <summary>
        /// Gets the full path of the file.
        /// </summary>
        public string FullPathBeforeReplace
		{
			get
			{
				if (Parent != null)
				{
					return Path.Combine(Parent.FullPathBeforeReplace, BeforeReplace);
				}
				return BeforeReplace;
			}
		}

		/// <summary>
		/// Gets the file path.
		/// </summary>
        public string RelativePathBeforeReplace
		{
			get
			{
				if (Parent != null)
				{
					return Path.Combine(Parent.RelativePathBeforeReplace, BeforeReplace);
				}
				// The root contributes nothing, so relative paths start at its children.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the backup file path.
		/// </summary>
        public string BackupPathBeforeReplace
		{
			get
			{
				if (Parent != null)
				{
					return Path.Combine(GreplaceOption.BackupDirectory, RelativePathBeforeReplace);
				}
				return GreplaceOption.BackupDirectory;
			}
		}

		/// <summary>
		/// Gets the full path of result file.
		/// </summary>
        public string FullPathAfterReplace
		{
			get { return Path.Combine(GreplaceOption.RootDirectory, RelativePathAfterReplace); }
		}

		/// <summary>
		/// Gets the result file path.
		/// </summary>
		public string RelativePathAfterReplace
		{
			get
			{
				if (Parent != null)
				{
					// Only the last segment uses the new name; the parent part keeps the old
					// names, because children are replaced before their parent directory is
					// renamed.
					return Path.Combine(Parent.RelativePathBeforeReplace, AfterReplace);
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the result file backup path.
		/// </summary>
        public string BackupPathAfterReplace
		{
			get
			{
				if (Parent != null)
				{
					return Path.Combine(GreplaceOption.BackupDirectory, RelativePathAfterReplace);
				}
				return GreplaceOption.BackupDirectory;
			}
		}

		private readonly ArrayList names = new ArrayList();

		/// <summary>
		/// Gets list of grepped names.
		/// </summary>
        public ArrayList Names { get { return names; } }

		private readonly ArrayList contents = new ArrayList();

		/// <summary>
		/// Gets list of grepped contents.
		/// </summary>
        public ArrayList Contents { get { return contents; } }
        
		/// <summary>
		/// Gets value indicating whether the path can replace name or contents.
		/// </summary>
		public override bool CanReplace
		{
			get { return CanReplaceNames || CanReplaceContents; }
		}

		/// <summary>
		/// Gets value indicating whether the path can replace name.
		/// </summary>
        public bool CanReplaceNames
		{
            get { return canReplaceNames; }
		}

		private bool canReplaceNames;

		/// <summary>
		/// Gets value indicating whether the path can replace contents.
		/// </summary>
		public bool CanReplaceContents
		{
			get { return canReplaceContents; }
		}

		private bool canReplaceContents;

		/// <summary>
		/// Gets value indicating whether the path should replace name or contents.
		/// </summary>
		public MixedState MixedShouldReplace
		{
            get
            {
                // With nothing replaceable the state is None, whatever the stored names and
                // contents states hold.
                if (CanReplaceNames || CanReplaceContents)
                {
                    if (CanReplaceNames)
                    {
                        if (CanReplaceContents)
                        {
                            // Names and contents are combined like one group: equal states pass
                            // through, differing ones give Mixed.
                            if (MixedShouldReplaceNames == MixedShouldReplaceContents)
                            {
                                return MixedShouldReplaceNames;
                            }
                            return MixedState.Mixed;
                        }
                        return MixedShouldReplaceNames;
                    }
                    return MixedShouldReplaceContents;
                }
                return MixedState.None;
            }
		}

        private EventHandler mixedShouldReplaceChanged;

        protected virtual void OnMixedShouldReplaceChanged(EventArgs e)
        {
            if (mixedShouldReplaceChanged != null)
            {
                mixedShouldReplaceChanged(this, e);
            }
        }

        public event EventHandler MixedShouldReplaceChanged
        {
            add { mixedShouldReplaceChanged = (EventHandler) Delegate.Combine(mixedShouldReplaceChanged, value); }
            remove { mixedShouldReplaceChanged = (EventHandler) Delegate.Remove(mixedShouldReplaceChanged, value); }
        }

		/// <summary>
		/// Gets or sets a value indicating whether the path should replace name or contents.
		/// </summary>
		public override bool ShouldReplace
		{
			get { return ShouldReplaceNames || ShouldReplaceContents; }
			set
			{
				MixedState oldValue = MixedShouldReplace;
				bool oldShouldReplace = ShouldReplace;

				// Each setter also pushes the value down to its children, so the children's change
				// events fire before the events below.
				ShouldReplaceContents = ShouldReplaceNames = value;

				// Old values are taken before the change so that events fire only when the
				// combined state really changes.
				if (ShouldReplace != oldShouldReplace)
				{
					OnShouldReplaceChanged(EventArgs.Empty);
				}
				if (MixedShouldReplace != oldValue)
				{
					OnMixedShouldReplaceChanged(EventArgs.Empty);
				}
			}
		}

		private MixedState shouldReplaceNames;

		/// <summary>
		/// Gets indicating whether the path should replace name.
		/// </summary>
		public MixedState MixedShouldReplaceNames
		{
			get { return shouldReplaceNames; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the path should replace name.
		/// </summary>
		public bool ShouldReplaceNames
		{
			// Whether it is All or Mixed, any state except None counts as true.
			get { return CanReplaceNames && shouldReplaceNames != MixedState.None; }
			set
			{
				shouldReplaceNames = value ? MixedState.All : MixedState.None;
				SetChildrenShouldReplace(Names, value);
			}
		}

		private MixedState shouldReplaceContents;

		/// <summary>
		/// Gets indicating whether the path should replace contents.
		/// </summary>
		public MixedState MixedShouldReplaceContents
		{
			get { return shouldReplaceContents; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the path should replace contents.
		/// </summary>
		public bool ShouldReplaceContents
		{
			get { return CanReplaceContents && shouldReplaceContents != MixedState.None; }
			set
			{
				shouldReplaceContents = value ? MixedState.All : MixedState.None;
				SetChildrenShouldReplace(Contents, value);
			}
		}

		private void SetChildrenShouldReplace(ArrayList children, bool value)
		{
			foreach (GreppedData child in children)
			{
				child.ShouldReplace = value;
			}
		}

		private MixedState GetChildrenShouldReplace(ArrayList children)
		{
			// Only children that can replace are counted, so plain text pieces never make the
			// result Mixed.
			int replaceable = 0, selected = 0;

			foreach (GreppedData child in children)
			{
				if (child.CanReplace)
				{
					replaceable++;
					if (child.ShouldReplace)
					{
						selected++;
					}
					// Return as soon as some, but not all, of the counted children are selected;
					// counting further could not undo that.
					if ((selected != replaceable) && (selected != 0))
					{
						return MixedState.Mixed;
					}
				}
			}
			if (selected != 0)
			{
				if (selected != replaceable)
				{
					return MixedState.Mixed;
				}
				return MixedState.All;
			}
			return MixedState.None;
		}

		/// <summary>
		/// Gets value indicating whether CybeRix.Greplace can rename the name.
		/// </summary>
        public bool AllowRename
		{
			get { return allowRename; }
		}

		private bool allowRename;

		/// <summary>
		/// Initialize new instatnce of GreppedPath class.
		/// </summary>
		/// <param name="parent">The <see cref="GreppedDirectory"/> of path.</param>
		/// <param name="name">The name of path.</param>
		/// <param name="allowRename">If <c>true</c>, CybeRix.Greplace can rename the name.</param>
		public GreppedPath(GreppedDirectory parent, string name, bool allowRename) : base(parent)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			// A root without a parent may be a full path, so separators are rejected only for
			// child names.
			if (name.IndexOfAny(Path.InvalidPathChars) >= 0)
			{
				throw new ArgumentException("name contains one of invalid path chars.");
			}
			if ((parent != null) && (name.IndexOfAny(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }) >= 0))
			{
				throw new ArgumentException("name cannot contains path separator.");
			}
			// The root has no parent directory to be renamed inside, so it must not be renameable.
			if ((parent == null) && allowRename)
			{
				throw new ArgumentException("allowRename must be false");
			}

			beforeReplace = name;
			this.allowRename = allowRename;
		}

		/// <summary>
		/// Grep the path.
		/// </summary>
		public virtual void Grep()
		{
			GreplaceOption.ProcessingPath = this;
			GreplaceOption.CheckCancel();

			GrepName();
			GrepContents();

			// Handlers are attached only after grepping, so filling the lists raises no change
			// events.
			foreach (GreppedData child in Names)
			{
				child.ShouldReplaceChanged += Names_ShouldReplaceChanged;
			}
			foreach (GreppedData child in Contents)
			{
				child.ShouldReplaceChanged += Contents_ShouldReplaceChanged;
			}
		}
		/// <summary>
		/// Grep the path name.
		/// </summary>
		protected virtual void GrepName()
		{
			// If the name is not searched or the path may not be renamed, the whole name becomes
			// one plain piece with no match.
			if (((GreplaceOption.GrepTarget & GrepTargets.Name) == 0) || !AllowRename)
			{
				Names.Add(new GreppedText(this, Name));
				return;
			}

			MatchCollection matches = GreplaceOption.GrepRegex.Matches(Name);
			int last = 0;
			for (int j = 0; j < matches.Count; j++)
			{
				Match match = matches[j];
				if (match.Index != last)
				{
					Names.Add(new GreppedText(this, Name.Substring(last, match.Index - last)));
				}
				// Line -1 marks a name match; the column and the index are both the match position
				// within the name.
				GreppedText greppedData = new GreppedText(this, match, -1, match.Index, match.Index, Name.Substring(0, match.Index),
					Name.Substring(match.Index + match.Length, (Name.Length - (match.Index + match.Length))));
				greppedData.Number = j;
				Names.Add(greppedData);
				last = match.Index + match.Length;
			}
			// Example: in "abcab" with pattern "b", the pieces are "a", "b", "ca", "b", and no
			// tail follows because last is 5.
			if (last != Name.Length)
			{
				Names.Add(new GreppedText(this, Name.Substring(last, Name.Length - last)));
			}
		}
		/// <summary>
		/// Grep the path contents.
		/// </summary>
		protected abstract void GrepContents();

		/// <summary>
		/// Update replace results of the object.
		/// </summary>
		public override void UpdateResult()
		{
			UpdateNameResult();
			UpdateContentsResult();
		}

		/// <summary>
		/// Update replace result of the path name.
		/// </summary>
		protected virtual void UpdateNameResult()
		{
			string oldValue = AfterReplace;
			afterReplace = "";
			canReplaceNames = false;
			foreach (GreppedData child in Names)
			{
				child.UpdateResult();
				// Unselected matches keep their old text, so the new name mixes both kinds of
				// pieces.
				afterReplace += (child.ShouldReplace ? child.AfterReplace : child.BeforeReplace);
				if (child.CanReplace)
				{
					canReplaceNames = true;
				}
			}
			shouldReplaceNames = GetChildrenShouldReplace(Names);

			if (AfterReplace != oldValue)
			{
				OnResultChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Update replace results of the path contents.
		/// </summary>
		protected virtual void UpdateContentsResult()
		{
			canReplaceContents = false;
			foreach (GreppedData child in Contents)
			{
				child.UpdateResult();
				if (child.CanReplace)
				{
					canReplaceContents = true;
				}
			}
			shouldReplaceContents = GetChildrenShouldReplace(Contents);
		}

		/// <summary>
		/// Replace grepped strings.
		/// </summary>
		public override void Replace()
		{
			GreplaceOption.ProcessingPath = this;
			GreplaceOption.CheckCancel();

			// Contents go first, so a directory's children are renamed while the old directory
			// path is still valid.
			ReplaceContents();
			ReplaceName();
		}
		/// <summary>
		/// Replace path name.
		/// </summary>
		protected virtual void ReplaceName()
		{
			GreplaceOption.CheckCancel();
			GreplaceOption.ProcessingPath = this;

			if (!CanReplaceNames || !ShouldReplaceNames)
			{
				return;
			}

			// Cleared before the move, so this name is not replaced again, for example when
			// another path reaches it through FindPath.
			canReplaceNames = false;

			bool add = false;

			// A change of case only is treated as no clash, since the file system here matches
			// names without regard to case.
			if (FullPathAfterReplace.ToLower() != FullPathBeforeReplace.ToLower())
			{
				if (FileSystem.Exists(FullPathAfterReplace))
				{
					// The clashing name may be a sibling that is itself going to be renamed;
					// renaming it first can free the name.
					GreppedPath samePath = Parent.FindPath(AfterReplace);
					if (samePath != null && samePath.CanReplace)
					{
						samePath.Replace();
					}
				}

				if (FileSystem.Exists(FullPathAfterReplace))
				{
					switch (ConfirmReplace(Directory.Exists(FullPathAfterReplace) ? ReplaceType.Directory : ReplaceType.File))
					{
						case ReplaceBehavior.Yes:
							// With backups on, the existing target is moved into the backup unless
							// a backup of that name is already there; otherwise it is deleted.
							if (GreplaceOption.MakeBackup && !FileSystem.Exists(BackupPathAfterReplace))
							{
                                FileSystem.Move(FullPathAfterReplace, BackupPathAfterReplace);
							}
							else
							{
								FileSystem.Delete(FullPathAfterReplace);
							}
							break;
						case ReplaceBehavior.No:
							return;
						case ReplaceBehavior.AddNumber:
							add = true;
							break;
					}
				}
			}

            foreach (GreppedData child in Names)
			{
				child.Replace();
			}

			string newName = AfterReplace;
			if (add)
			{
				// Directories get the number after the whole name, e.g. "dir (2)"; files get it
				// before the extension, e.g. "a (2).txt".
				if (Directory.Exists(FullPathBeforeReplace))
				{
					// Numbering starts at 2 and counts up to the first free name.
					int i = 2;
					while (FileSystem.Exists(FullPathAfterReplace + " (" + i + ")"))
					{
						i++;
					}
					newName = newName + " (" + i + ")";
				}
				else
				{
					string extension = Path.GetExtension(AfterReplace);
					int i = 2;
					while (FileSystem.Exists(Path.Combine(
						Path.GetDirectoryName(FullPathAfterReplace),
						Path.GetFileNameWithoutExtension(AfterReplace) + " (" + i + ")" + extension)))
					{
						i++;
					}
					newName = Path.GetFileNameWithoutExtension(AfterReplace) + " (" + i + ")" + extension;
				}
			}
			if (GreplaceOption.MakeBackup && !FileSystem.Exists(BackupPathBeforeReplace))
			{
                FileSystem.Copy(FullPathBeforeReplace, BackupPathBeforeReplace);
			}
            FileSystem.Move(FullPathBeforeReplace, Path.Combine(Path.GetDirectoryName(FullPathAfterReplace), newName));
			// Keeps the name in step with disk, including any number that was added.
			beforeReplace = newName;
		}
        /// <summary>
        /// Replace path contents.
        /// </summary>
        protected abstract void ReplaceContents();

        /// <summary>
        /// Confirm whether CybeRix.Greplace replace the target.
        /// </summary>
        /// <param name="type">Type of target.</param>
        private ReplaceBehavior ConfirmReplace(ReplaceType type)
        {
            // A choice the user asks to remember is stored per target type, so later clashes of
            // that type are not asked again.
            switch (GreplaceOption.ReplaceBehaviors[type])
            {
                case ReplaceBehavior.Confirm:
                    bool memory;
                    ReplaceBehavior behavior = GreplaceOption.Application.ConfirmReplace(type, FullPathAfterReplace, FullPathBeforeReplace, out memory);
                    if (memory)
                    {
                        GreplaceOption.ReplaceBehaviors[type] = behavior;
                    }
                    return behavior;
                case ReplaceBehavior.No:
                    return ReplaceBehavior.No;
                case ReplaceBehavior.AddNumber:
                    return ReplaceBehavior.AddNumber;
                case ReplaceBehavior.Yes:
                    return ReplaceBehavior.Yes;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// do the ScanGreppedData method for all grepped datas.
        /// </summary>
        /// <param name="method">ScanGreppedData method to do.</param>
        public override void Foreach(ScanGreppedData method)
        {
            base.Foreach(method);
            foreach (GreppedData child in Names)
            {
                child.Foreach(method);
            }
            foreach (GreppedData child in Contents)
            {
                child.Foreach(method);
            }
        }

        private void Names_ShouldReplaceChanged(object sender, EventArgs e)
        {
            UpdateShouldReplaceNames();
        }
        /// <summary>
        /// Recomputes the selected state of the name pieces when one of them is toggled, then
        /// rebuilds the new name from them.
        /// </summary>
        protected void UpdateShouldReplaceNames()
        {
            MixedState oldValue = MixedShouldReplace;
            bool oldShouldReplace = ShouldReplace;

            shouldReplaceNames = GetChildrenShouldReplace(Names);

            if (ShouldReplace != oldShouldReplace)
            {
                OnShouldReplaceChanged(EventArgs.Empty);
            }
            if (MixedShouldReplace != oldValue)
            {
                OnMixedShouldReplaceChanged(EventArgs.Empty);
            }

            UpdateNameResult();
        }

        protected void Contents_ShouldReplaceChanged(object sender, EventArgs e)
        {
            UpdateShouldReplaceContents();
        }
        /// <summary>
        /// Unlike names, no result is rebuilt here because contents are written out piece by piece
        /// at replace time.
        /// </summary>
        protected void UpdateShouldReplaceContents()
        {
            MixedState oldValue = MixedShouldReplace;
            bool oldShouldReplace = ShouldReplace;

            shouldReplaceContents = GetChildrenShouldReplace(Contents);

            if (ShouldReplace != oldShouldReplace)
            {
                OnShouldReplaceChanged(EventArgs.Empty);
            }
            if (MixedShouldReplace != oldValue)
            {
                OnMixedShouldReplaceChanged(EventArgs.Empty);
            }
        }
	}
}

using System;
using System.IO;
using System.Collections;
using System.Collections.Specialized;

namespace CybeRix.Greplace.GreppedDatas
{
	/// <summary>
	/// Represents a directory.
	/// </summary>
	public class GreppedDirectory : GreppedPath
	{
		/// <summary>
		/// Gets list of the files.
		/// </summary>
		public ArrayList Files
		{
			get { return Contents; }
		}

		/// <summary>
		/// Initialize new instatnce of GreppedDirectory class
		/// </summary>
		/// <param name="parent">The <see cref="GreppedDirectory"/> of the directory.</param>
        /// <param name="name">The name of the directory.</param>
        /// <param name="allowRename">If <c>true</c>, CybeRix.Greplace can rename the directory.</param>
		public GreppedDirectory(GreppedDirectory parent, string name, bool allowRename)
			: base(parent, name, allowRename)
		{
		}

		/// <summary>
		/// Search the inside of the directory.
		/// </summary>
		public void SearchFile()
		{
			GreplaceOption.CheckCancel();

			GreplaceOption.ProcessingPath = this;

			if (!GreplaceOption.Recursive && Parent != null)
			{
				return;
			}

			int index = 0;

			// A file that several patterns match is taken once.
			StringCollection foundFiles = new StringCollection();
			foreach (string searchPattern in GreplaceOption.SearchPatterns)
			{
				string[] files = Directory.GetFiles(FullPathBeforeReplace, searchPattern);
				for (int i = 0; i < files.Length; i++)
				{
					if (foundFiles.Contains(files[i]))
						continue;
					foundFiles.Add(files[i]);
					GreppedFile greppedFile = new GreppedFile(this, Path.GetFileName(files[i]), true);
					greppedFile.Number = index++;
					Files.Add(greppedFile);
				}
			}

            StringCollection containSearchPatternDirs = new StringCollection();
			foreach (string searchPattern in GreplaceOption.SearchPatterns)
			{
                // Subfolders matching a search pattern may be renamed; all others are still
                // descended into, but their names are kept.
                containSearchPatternDirs.AddRange(Directory.GetDirectories(FullPathBeforeReplace, searchPattern));
			}

            string[] dirs = Directory.GetDirectories(FullPathBeforeReplace);
			// Numbers restart for subfolders, so files and subfolders are counted apart.
			index = 0;
			foreach (string dir in dirs)
			{
				GreppedDirectory greppedDirectory = new GreppedDirectory(this, Path.GetFileName(dir), containSearchPatternDirs.Contains(dir));
				greppedDirectory.Number = index++;
				// Searched before it is added, so the whole subtree is built depth first.
				greppedDirectory.SearchFile();
				Files.Add(greppedDirectory);
			}
		}

		#region GreppedData

		/// <summary>
		/// Grep the file.
		/// </summary>
        protected override void GrepContents()
		{
			foreach (GreppedPath file in Files)
			{
				file.Grep();
            }
        }

        /// <summary>
        /// Replace the file contents.
        /// </summary>
        protected override void ReplaceContents()
        {
            if (!CanReplaceContents || !ShouldReplaceContents)
            {
                return;
            }
            foreach (GreppedData file in Files)
            {
                file.Replace();
            }
        }
        /// <summary>
        /// Update replace results of the file contents.
        /// </summary>
		protected override void UpdateContentsResult()
		{
			base.UpdateContentsResult();
			// A copy is walked because entries are removed from the list during the loop.
			foreach (GreppedPath file in (ArrayList) Files.Clone())
			{
				if (!file.CanReplace)
				{
					// Entries with nothing to replace are dropped, so the tree shows only paths
					// that have matches.
					Files.Remove(file);
				}
			}
		}
		#endregion

		/// <summary>
		/// Find a path of which name and directory is samewith those of the given path.
		/// </summary>
		/// <param name="name">Name to search.</param>
		/// <returns>The <see cref="GreppedPath"/> of found path. If the path is not found, <c>null</c>.</returns>
		public GreppedPath FindPath(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}

			// The comparison ignores case, matching the case-insensitive clash check in
			// ReplaceName.
			name = name.ToLower();
			foreach (GreppedPath path in Files)
			{
				if (path.Name.ToLower() == name)
				{
					return path;
				}
			}
			return null;
		}
	}
}

/*
 * Holds static, process-wide settings and run state for a search-and-replace run: the root
 * directory, file patterns, search regex, replacer, targets, encoding handling, recursion, backup
 * choices, per-type overwrite and replace behaviors, the result tree, the current path and a
 * cancel flag. The private constructor means all access goes through static members. Most setters
 * only store the value. SearchPatterns and EncodingDetectors turn null into an empty array, and
 * ProcessingPath raises ProcessingPathChanged only when the value changes. Cancellation is
 * cooperative: Canceled is set to true, and the next CheckCancel call throws CanceledException.
 * The flag stays set until false is assigned.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using CybeRix.Greplace.GreppedDatas;
using CybeRix.Greplace.Replacers;

namespace CybeRix.Greplace {
	/// <summary>
	/// 各種オプションのstaticクラス。
	/// </summary>
	public sealed class GreplaceOption {
		/// <summary>
		/// 上書き可能かどうかを扱うクラス
		/// </summary>
		public class OverwriteBehaviorArray {
			/// <summary>
			/// 指定する種類のインスタンスを取得・設定する。
			/// </summary>
			/// <param name="index">種類</param>
			/// <returns>指定したインスタンス</returns>
			public OverwriteBehavior this[OverwriteType index] {
				// The enum value is cast and used as the array index, so an OverwriteType whose
				// numeric value is outside 0 to 2 throws IndexOutOfRangeException.
				get { return this.items[(int)index]; }
				set { this.items[(int)index] = value; }
			}
			/// <summary>
			/// Always 3, the fixed size of items.
			/// </summary>
			public int Length {
				get { return this.items.Length; }
			}
			/// <summary>
			/// Every slot starts as null until it is assigned through the indexer.
			/// </summary>
			private readonly OverwriteBehavior[] items = new OverwriteBehavior[3];
		}

		/// <summary>
		/// replaceするかどうかを扱うクラス
		/// </summary>
		public class ReplaceBehaviorArray {
			/// <summary>
			/// 指定する種類のインスタンスを取得・設定する。
			/// </summary>
			/// <param name="index">種類</param>
			/// <returns>指定したインスタンス</returns>
			public ReplaceBehavior this[ReplaceType index] {
				// Uses the same cast-to-index scheme as OverwriteBehaviorArray, with the same 0 to
				// 2 range.
				get { return this.items[(int)index]; }
				set { this.items[(int)index] = value; }
			}
			public int Length {
				get { return this.items.Length; }
			}
			private readonly ReplaceBehavior[] items = new ReplaceBehavior[3];
		}

		/// <summary>
		/// インスタンスの生成を禁止するコンストラクタ
		/// </summary>
		private GreplaceOption() {
		}

		/// <summary>
		/// The reference is readonly, but the slots stay writable through the indexer, so the
		/// behaviors can change even though OverwriteBehaviors has no setter.
		/// </summary>
		private static readonly OverwriteBehaviorArray overwriteBehaviors = new OverwriteBehaviorArray();
		private static readonly ReplaceBehaviorArray replaceBehaviors = new ReplaceBehaviorArray();
		
		/// <summary>
		/// These static fields keep their default values (null or false) until assigned, and they
		/// keep them across runs in the same process.
		/// </summary>
		private static Application application;    //処理対象の起源
		private static string rootDirectory;        //処理対象ディレクトリ
		/// <summary>
		/// Starts as null; only assignment through SearchPatterns turns null into an empty array.
		/// </summary>
		private static string[] searchPatterns;     //処理対象ファイル（ワイルドカード可）
		private static Regex grepRegex;             //検索パターン
		private static IReplacer replacer;          //置換パターン
		private static GrepTargets grepTarget;    //処理対象
		private static Encoding defaultEncoding;    //デフォルト・エンコード
		private static bool autoDetectEncoding;     //エンコード自動判別
		private static Regex[] encodingDetectors;   //エンコード自動判別正規表現
		private static bool recursive;              //再帰処理をするかどうか
		private static bool makeBackup;             //バックアップ作成
		private static string backupDirectory;      //バックアップ作成場所
		private static GreppedDirectory grepRoot;   //ディレクトリ一覧
		private static GreppedPath processingPath;  //処理中
		private static bool canceled;               //キャンセル

		/// <summary>
		/// 処理対象を設定/取得する。
		/// </summary>
		public static Application Application {
			get { return application; }
			set { application = value; }
		}
		/// <summary>
		/// 処理対象ディレクトリを設定/取得する。
		/// </summary>
		public static string RootDirectory {
			get { return rootDirectory; }
			set { rootDirectory = value; }
		}
		/// <summary>
		/// 処理対象ファイル（ワイルドカード可）を設定/取得する。
		/// </summary>
		public static string[] SearchPatterns {
			get { return searchPatterns; }
			// Normalizing null lets callers loop over the patterns without a null check once a
			// value has been set.
			set { searchPatterns = value == null ? new string[0] : value; }
		}
		/// <summary>
		/// 検索パターンを設定/取得する。
		/// </summary>
		public static Regex GrepRegex {
			get { return grepRegex; }
			set { grepRegex = value; }
		}
		/// <summary>
		/// 置換パターンを設定/取得する。
		/// </summary>
		public static IReplacer Replacer {
			get { return replacer; }
			set { replacer = value; }
		}
		/// <summary>
		/// 処理対象を設定/取得する。
		/// </summary>
		public static GrepTargets GrepTarget {
			get { return grepTarget; }
			set { grepTarget = value; }
		}
		/// <summary>
		/// デフォルト・エンコードを設定/取得する。
		/// </summary>
		public static Encoding DefaultEncoding {
			get { return defaultEncoding; }
			set { defaultEncoding = value; }
		}
		/// <summary>
		/// エンコード自動判別を設定/取得する。
		/// </summary>
		public static bool AutoDetectEncoding {
			get { return autoDetectEncoding; }
			set { autoDetectEncoding = value; }
		}
		/// <summary>
		/// エンコード自動判別正規表現を設定/取得する。
		/// </summary>
		public static Regex[] EncodingDetectors {
			get { return encodingDetectors; }
			// Null becomes an empty array, so with no detectors the loop over them simply runs
			// zero times.
			set { encodingDetectors = value == null ? new Regex[0] : value; }
		}
		/// <summary>
		/// 再帰処理をするかどうかを設定/取得する。
		/// </summary>
		public static bool Recursive {
			get { return recursive; }
			set { recursive = value; }
		}
		/// <summary>
		/// バックアップ作成を設定/取得する。
		/// </summary>
		public static bool MakeBackup {
			get { return makeBackup; }
			set { makeBackup = value; }
		}
		/// <summary>
		/// バックアップ作成場所を設定/取得する。
		/// </summary>
		public static string BackupDirectory {
			get { return backupDirectory; }
			set { backupDirectory = value; }
		}

		/// <summary>
		/// 上書き可能の設定/取得をする。
		/// </summary>
		public static OverwriteBehaviorArray OverwriteBehaviors {
			get { return overwriteBehaviors; }
		}

		/// <summary>
		/// 置換するかどうかを設定/取得をする。
		/// </summary>
		public static ReplaceBehaviorArray ReplaceBehaviors {
			get { return replaceBehaviors; }
		}
		/// <summary>
		/// ディレクトリ一覧を設定/取得する。
		/// </summary>
		public static GreppedDirectory GrepRoot {
			get { return grepRoot; }
			set { grepRoot = value; }
		}
		/// <summary>
		/// 処理中を設定/取得する。
		/// </summary>
		public static GreppedPath ProcessingPath {
			get { return processingPath; }
			set {
				// Assigning the same path again raises no event, so handlers run only on an actual
				// change.
				if (value != processingPath) {
					processingPath = value;
					if (ProcessingPathChanged != null) {
						// The sender is null because the event is static; handlers read
						// ProcessingPath for the new value.
						ProcessingPathChanged(null, EventArgs.Empty);
					}
				}
			}
		}

		//処理中のGreppedPath::setをキャッチするため。
		/// <summary>
		/// ProcessingPathが更新されたときに発生するイベント。
		/// </summary>
		public static event EventHandler ProcessingPathChanged;

		/// <summary>
		/// Throwing rather than returning the flag lets a deeply nested run unwind straight to
		/// whoever catches CanceledException.
		/// </summary>
		public static void CheckCancel() {
			if (GreplaceOption.Canceled) {
				throw new CanceledException();
			}
		}

		/// <summary>
		/// キャンセルを設定/取得する。
		/// </summary>
		public static bool Canceled {
			get { return GreplaceOption.canceled; }
			// A plain field with no reset logic here, so a caller must assign false before
			// starting another run.
			set { GreplaceOption.canceled = value; }
		}
	}
}

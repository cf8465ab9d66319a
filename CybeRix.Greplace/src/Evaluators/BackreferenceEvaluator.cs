using System;
using System.Text.RegularExpressions;
using CybeRix.Greplace;

namespace CybeRix.Greplace.Evaluators {
	/// <summary>
	/// groupを使用して置換する機能を持つEvaluator。
	/// </summary>
	public class BackreferenceEvaluator : IEvaluator {
		private readonly int index;

		/// <summary>
		/// check基準の添え字を返す。
		/// </summary>
		public int Index {
			get { return index; }
		}

		/// <summary>
		/// <see cref="BackreferenceEvaluator"/>クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="index">添え字</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> が非負の整数ではないとき発生します。</exception>
		public BackreferenceEvaluator(int index) {
			// Negative indexes are rejected; index 0 means the entire match.
			if (index < 0) {
				throw new ArgumentOutOfRangeException("index", index, "index must be non-negative.");
			}
			this.index = index;
		}

		/// <summary>
		/// 指定する入力文字列を置換します。
		/// </summary>
		/// <param name="text">実行元のオブジェクト</param>
		/// <param name="match">マッチした文字列の情報</param>
		/// <param name="input">検索対象の文字列</param>
		/// <returns>置換された文字列</returns>
		/// <exception cref="ArgumentNullException"><paramref name="match"/> が null です。</exception>
		public string Evaluate(IGreppedText text, Match match, string input) {
			if (match == null) {
				throw new ArgumentNullException("match");
			}

			// An index past the last group yields an empty string instead of an exception; with
			// pattern "(a)(b)" Count is 3, so index 3 gives "".
			return Index >= match.Groups.Count ? string.Empty : match.Groups[Index].Value;
		}
	}

	/// <summary>
	/// match全体から文字列を生成する<see cref="BackreferenceEvaluator"/>の派生クラス。
	/// </summary>
	[Evaluator("entireMatchEvaluator", '0')]
	public class Group0Evaluator : BackreferenceEvaluator {
		/// <summary>
		/// <see cref="Group0Evaluator"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public Group0Evaluator() : base(0) {}
	}
	/// <summary>
	/// 添え字1の文字列を生成する<see cref="BackreferenceEvaluator"/>の派生クラス。
	/// </summary>
	[Evaluator("group1Evaluator", '1')]
	public class Group1Evaluator : BackreferenceEvaluator {
		/// <summary>
		/// <see cref="Group1Evaluator" /> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public Group1Evaluator() : base(1) {}
	}
	/// <summary>
	/// 添え字2の文字列を生成する<see cref="BackreferenceEvaluator"/>の派生クラス。
	/// </summary>
	[Evaluator("group2Evaluator", '2')]
	public class Group2Evaluator : BackreferenceEvaluator {
		/// <summary>
		/// <see cref="Group2Evaluator"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public Group2Evaluator() : base(2) {}
	}
	/// <summary>
	/// 添え字3の文字列を生成する<see cref="BackreferenceEvaluator"/>の派生クラス。
	/// </summary>
	[Evaluator("group3Evaluator", '3')]
	public class Group3Evaluator : BackreferenceEvaluator {
		/// <summary>
		/// <see cref="Group3Evaluator" /> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public Group3Evaluator() : base(3) {}
	}
	/// <summary>
	/// 添え字4の文字列を生成する<see cref="BackreferenceEvaluator"/>の派生クラス。
	/// </summary>
	[Evaluator("group4Evaluator", '4')]
	public class Group4Evaluator : BackreferenceEvaluator {
		/// <summary>
		/// <see cref="Group4Evaluator" /> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public Group4Evaluator() : base(4) {}
	}
	/// <summary>
	/// 添え字5の文字列を生成する<see cref="BackreferenceEvaluator"/>の派生クラス
	/// </summary>
	[Evaluator("group5Evaluator", '5')]
	public class Group5Evaluator : BackreferenceEvaluator {
		/// <summary>
		/// <see cref="Group5Evaluator" /> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public Group5Evaluator() : base(5) {}
	}
	/// <summary>
	/// 添え字6の文字列を生成する<see cref="BackreferenceEvaluator"/>の派生クラス。
	/// </summary>
	[Evaluator("group6Evaluator", '6')]
	public class Group6Evaluator : BackreferenceEvaluator {
		/// <summary>
		/// <see cref="Group6Evaluator" /> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public Group6Evaluator() : base(6) {}
	}
	/// <summary>
	/// 添え字7の文字列を生成する<see cref="BackreferenceEvaluator"/>の派生クラス。
	/// </summary>
	[Evaluator("group7Evaluator", '7')]
	public class Group7Evaluator : BackreferenceEvaluator {
		/// <summary>
		/// <see cref="Group7Evaluator" /> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public Group7Evaluator() : base(7) {}
	}
	/// <summary>
	/// 添え字8の文字列を生成する<see cref="BackreferenceEvaluator"/>の派生クラス。
	/// </summary>
	[Evaluator("group8Evaluator", '8')]
	public class Group8Evaluator : BackreferenceEvaluator {
		/// <summary>
		/// <see cref="Group8Evaluator" /> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public Group8Evaluator() : base(8) {}
	}
	/// <summary>
	/// 添え字9の文字列を生成する<see cref="BackreferenceEvaluator"/>の派生クラス。
	/// </summary>
	[Evaluator("group9Evaluator", '9')]
	public class Group9Evaluator : BackreferenceEvaluator {
		/// <summary>
		/// <see cref="Group9Evaluator" /> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public Group9Evaluator() : base(9) {}
	}
}

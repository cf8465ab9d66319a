using System;
using System.Text.RegularExpressions;
using CybeRix.Greplace;

namespace CybeRix.Greplace.Evaluators {
	/// <summary>
	/// 特定の名前のGroup要素の文字列に置き換えるEvaluator。
	/// </summary>
	public class NamedGroupEvaluator : IEvaluator {
		private readonly string name;

		/// <summary>
		/// check基準名を返す。
		/// </summary>
		public string Name {
			get { return name; }
		}

		/// <summary>
		/// <see cref="NamedGroupEvaluator"/>クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="name">group要素名</param>
		/// <exception cref="ArgumentNullException"><paramref name="name"/> が null です。</exception>
		/// <exception cref="ArgumentException"><paramref name="name"/> が生成規約に適合しないとき発生します。</exception>
		public NamedGroupEvaluator(string name) {
			// Null and empty names are rejected here, so Evaluate always looks up a non-empty
			// group name.
			if (name == null) {
				throw new ArgumentNullException("name");
			}
			if (name == string.Empty) {
				throw new ArgumentException("name must be non-empty value.", "name");
			}
			this.name = name;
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

			// Groups indexed by a name absent from the pattern is treated as null here and yields
			// an empty string.
			Group group = match.Groups[Name];
			return group == null ? string.Empty : group.Value;
		}
	}
}

using System;
using CybeRix.Greplace.Replacers;

namespace CybeRix.Greplace.GreppedDatas {
	/// <summary>
	/// 置換対象となる各項目（ディレクトリ・ファイル）が持つクラス。
	/// </summary>
	public abstract class GreppedData : IGreppedData {
		/// <summary>
		/// Parent is fixed at construction; the root has a null parent.
		/// </summary>
		private GreppedPath parent;
		private int number;
		private object tag;   //ユーザー定義データ

		/// <summary>
		/// 置換が必要であるかどうか。
		/// <typeparam name="true">置換の必要がある</typeparam>
		/// <typeparam name="false">置換の必要がない</typeparam>
		/// </summary>
		public abstract bool ShouldReplace { get; set; }
		/// <summary>
		/// パスの要素名。
		/// </summary>
		public abstract string Name { get; }
		/// <summary>
		/// 置換パターンから文字列を抜き出したもの。
		/// </summary>
		public abstract string BeforeReplace { get; }
		/// <summary>
		/// 抜き出したものを置換したもの。
		/// </summary>
		public abstract string AfterReplace { get; }
		/// <summary>
		/// 置換が必要であるかどうかが変更されたときに発生する。
		/// </summary>
		public event EventHandler ShouldReplaceChanged;
		/// <summary>
		/// Escapeされたパターンを置換したもの。
		/// </summary>
		public abstract string BehindText { get; }
		/// <summary>
		/// Escapeを戻したもの。
		/// </summary>
		public abstract string AheadText { get; }
		/// <summary>
		/// Raised through OnResultChanged, which derived items call after updating their
		/// replacement result.
		/// </summary>
		public event EventHandler ResultChanged;

		/// <summary>
		/// <see cref="GreppedData"/>クラスの新しいインスタンスを初期化する。
		/// </summary>
		/// <param name="parent">親パス</param>
		public GreppedData(GreppedPath parent) {
			this.parent = parent;
		}

		IGreppedPath IGreppedData.Parent {
			get { return this.Parent; }
		}
		/// <summary>
		/// 親オブジェクトへの参照を得る。
		/// </summary>
		public GreppedPath Parent {
			get { return this.parent; }
		}
		/// <summary>
		/// 連続番号を設定/取得する。
		/// </summary>
		public int Number {
			get { return this.number; }
			set { this.number = value; }
		}
		/// <summary>
		/// ユーザー定義データを取得/設定する。
		/// </summary>
		public object Tag {
			get { return this.tag; }
			set { this.tag = value; }
		}
		/// <summary>
		/// 階層。rootからの段数に従う。rootの深さは0。child下にあれば深さは1。
		/// </summary>
		public int Depth {
			// Depth is recomputed by walking up the parents on every call, so it costs one step
			// per level.
			get {
				if (this.Parent != null) {
					return Parent.Depth + 1;
				}
				else {
					return 0;
				}
			}
		}
		/// <summary>
		/// この要素に対してmethodを実行する。<see cref="IGreppedData.Foreach"/>を参照。
		/// </summary>
		/// <param name="method">各要素に実行する処理</param>
		public virtual void Foreach(ScanGreppedData method) {
			// The base visits only this item; containers override to visit their children too.
			method(this);
		}
		/// <summary>
		/// <see cref="ShouldReplaceChanged"/>イベントを発生させる。
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnShouldReplaceChanged(EventArgs e) {
			// Nothing is raised when no handler is attached.
			if (this.ShouldReplaceChanged != null) {
				this.ShouldReplaceChanged(this, e);
			}
		}
		/// <summary>
		/// 置換が可能かどうか。
		/// </summary>
		public abstract bool CanReplace { get; }
		/// <summary>
		/// 現在の状態で評価を行います。<see cref="IGreppedData.UpdateResult"/>を参照。
		/// </summary>
		public abstract void UpdateResult();
		/// <summary>
		/// 現在の状態で置換を行います。<see cref="IGreppedData.Replace"/>を参照。
		/// </summary>
		public abstract void Replace();
		/// <summary>
		/// <see cref="ResultChanged"/>イベントを発生させます。
		/// </summary>
		/// <param name="e">
		/// </param>
		public virtual void OnResultChanged(EventArgs e) {
			if (this.ResultChanged != null) {
				this.ResultChanged(this, e);
			}
		}
	}
}

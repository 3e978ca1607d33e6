/*
 * Shows the progress of a running job in a fixed, always-on-top tool window: done and total
 * counts, a percentage with a progress bar, elapsed and remaining time as hours, minutes and
 * seconds, start and end timestamps, and an interrupt button. The form holds no logic of its own.
 * Its constructor builds the controls, then stores itself in a static field, then creates a model
 * that is handed this form. The Load, Shown and button click events are all forwarded to that
 * model, and the value labels are public so code outside the form can fill them.
 */
namespace WhitePixel.WpAggregate.View
{
    /// <summary>
    /// Each new instance overwrites the static field behind View, so View returns the most recently
    /// constructed form; nothing here clears it on dispose.
    /// </summary>
    public class WpAggregateView : Common.View.ViewBase
    {
        //============================================================
        #region メンバ変数

        private static WpAggregateView view;

        /// <summary>
        /// Created last in the constructor, so when the model's constructor runs, every control
        /// already exists and View already returns this form.
        /// </summary>
        private Model.WpAggregateModel model;

        #endregion

        //============================================================
        #region プロパティ

        public static WpAggregateView View { get { return view; } }

        #endregion

        //============================================================
        // コントロール変数宣言

        #region コンポーネント
        
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The private panels and labels are fixed captions and containers whose text is set once
        /// in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel pnl_Count;
        private System.Windows.Forms.Label lab_Div;
        private System.Windows.Forms.Panel pnl_Parcent;
        private System.Windows.Forms.Label lab_Parcent;
        private System.Windows.Forms.Panel pnl_Time;
        private System.Windows.Forms.Label lab_RemainSec;
        private System.Windows.Forms.Label lab_RemainMin;
        private System.Windows.Forms.Label lab_RemainHour;
        private System.Windows.Forms.Label lab_RemainTime;
        private System.Windows.Forms.Label lab_ElapseSec;
        private System.Windows.Forms.Label lab_ElapseMin;
        private System.Windows.Forms.Label lab_ElapseHour;
        private System.Windows.Forms.Label lab_ElapseTime;
        private System.Windows.Forms.Panel pnl_StartEnd;
        private System.Windows.Forms.Label lab_EndSec;
        private System.Windows.Forms.Label lab_StartSec;
        private System.Windows.Forms.Label lab_EndDay;
        private System.Windows.Forms.Label lab_StartDay;
        private System.Windows.Forms.Label lab_EndMonth;
        private System.Windows.Forms.Label lab_StartMonth;
        private System.Windows.Forms.Label lab_EndYear;
        private System.Windows.Forms.Label lab_StartYear;
        private System.Windows.Forms.Label lab_EndMin;
        private System.Windows.Forms.Label lab_EndHour;
        private System.Windows.Forms.Label lab_EndTime;
        private System.Windows.Forms.Label lab_StartMin;
        private System.Windows.Forms.Label lab_StartHour;
        private System.Windows.Forms.Label lab_StartTime;
        private System.Windows.Forms.Button button_Interrupt;

        #endregion

        //============================================================
        #region 行間ウィジェット

        public System.Windows.Forms.Label lab_TotalCount;
        /// <summary>
        /// These public labels start with no text. The remaining-time and end-time ones are shaded
        /// with InactiveCaption, while the elapsed-time and start-time ones keep the default
        /// background.
        /// </summary>
        public System.Windows.Forms.Label lab_DoneCount;
        /// <summary>
        /// No Minimum or Maximum is set here, so the bar keeps the ProgressBar default range of 0
        /// to 100 unless changed elsewhere.
        /// </summary>
        public System.Windows.Forms.ProgressBar progBar_DoneParcent;
        public System.Windows.Forms.Label lab_DoneParcent;
        public System.Windows.Forms.Label lab_DispRemainSec;
        public System.Windows.Forms.Label lab_DispRemainMin;
        public System.Windows.Forms.Label lab_DispRemainHour;
        public System.Windows.Forms.Label lab_DispElapseSec;
        public System.Windows.Forms.Label lab_DispElapseMin;
        public System.Windows.Forms.Label lab_DispElapseHour;
        public System.Windows.Forms.Label lab_DispEndSec;
        public System.Windows.Forms.Label lab_DispStartSec;
        public System.Windows.Forms.Label lab_DispEndDay;
        public System.Windows.Forms.Label lab_DispStartDay;
        public System.Windows.Forms.Label lab_DispEndMonth;
        public System.Windows.Forms.Label lab_DispStartMonth;
        public System.Windows.Forms.Label lab_DispEndMin;
        public System.Windows.Forms.Label lab_DispEndHour;
        public System.Windows.Forms.Label lab_DispEndYear;
        public System.Windows.Forms.Label lab_DispStartMin;
        public System.Windows.Forms.Label lab_DispStartHour;
        public System.Windows.Forms.Label lab_DispStartYear;

        #endregion

        //============================================================
        #region 各種メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WpAggregateView()
        {
            // 行間ウィジェット生成処理
            this.InitializeComponent();

            // static変数への自身の格納
            view = this;

            // Model
            this.model = new Model.WpAggregateModel(this);
        }

        /// <summary>
        /// ＜ロードイベントハンドラ＞
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WpAggregateView_Load(object sender, System.EventArgs e)
        {
            // Load is raised before the form is first drawn, so work done here happens before
            // anything is visible.
            this.model.View_Load();
        }

        /// <summary>
        /// ＜表示後イベントハンドラ＞
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WpAggregateView_Shown(object sender, System.EventArgs e)
        {
            // Shown is raised once, after the form first becomes visible.
            this.model.View_Shown();
        }

        /// <summary>
        /// ＜クリックイベントハンドラ＞
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Interrupt_Click(object sender, System.EventArgs e)
        {
            // The button's DialogResult is Abort, so the click also sets the form's DialogResult
            // to Abort; when shown modally, the form closes after this handler returns.
            this.model.button_Interrupt_Click();
        }

        #endregion

        //============================================================
        // 行間ウィジェット定義

        #region 行間ウィジェット作成

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates a container, so components stays null unless
            // assigned elsewhere and this branch is skipped.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Always reached so the base form releases its own resources, whether or not
            // components existed.
            base.Dispose(disposing);
        }

        #region コード

        /// <summary>
        /// Layout is suspended on each panel and on the form before any property is set, and
        /// resumed with false at the end, which applies the pending layout without forcing an
        /// immediate pass. AutoScaleMode.Font with 7×18 dimensions rescales every control when the
        /// runtime font metrics differ.
        /// </summary>
        private void InitializeComponent()
        {
            pnl_Count = new System.Windows.Forms.Panel();
            lab_Div = new System.Windows.Forms.Label();
            lab_TotalCount = new System.Windows.Forms.Label();
            lab_DoneCount = new System.Windows.Forms.Label();
            pnl_Parcent = new System.Windows.Forms.Panel();
            progBar_DoneParcent = new System.Windows.Forms.ProgressBar();
            lab_Parcent = new System.Windows.Forms.Label();
            lab_DoneParcent = new System.Windows.Forms.Label();
            pnl_Time = new System.Windows.Forms.Panel();
            lab_RemainSec = new System.Windows.Forms.Label();
            lab_DispRemainSec = new System.Windows.Forms.Label();
            lab_RemainMin = new System.Windows.Forms.Label();
            lab_DispRemainMin = new System.Windows.Forms.Label();
            lab_RemainHour = new System.Windows.Forms.Label();
            lab_DispRemainHour = new System.Windows.Forms.Label();
            lab_RemainTime = new System.Windows.Forms.Label();
            lab_ElapseSec = new System.Windows.Forms.Label();
            lab_DispElapseSec = new System.Windows.Forms.Label();
            lab_ElapseMin = new System.Windows.Forms.Label();
            lab_DispElapseMin = new System.Windows.Forms.Label();
            lab_ElapseHour = new System.Windows.Forms.Label();
            lab_DispElapseHour = new System.Windows.Forms.Label();
            lab_ElapseTime = new System.Windows.Forms.Label();
            pnl_StartEnd = new System.Windows.Forms.Panel();
            lab_EndSec = new System.Windows.Forms.Label();
            lab_DispEndSec = new System.Windows.Forms.Label();
            lab_StartSec = new System.Windows.Forms.Label();
            lab_DispStartSec = new System.Windows.Forms.Label();
            lab_EndDay = new System.Windows.Forms.Label();
            lab_StartDay = new System.Windows.Forms.Label();
            lab_DispEndDay = new System.Windows.Forms.Label();
            lab_DispStartDay = new System.Windows.Forms.Label();
            lab_EndMonth = new System.Windows.Forms.Label();
            lab_StartMonth = new System.Windows.Forms.Label();
            lab_DispEndMonth = new System.Windows.Forms.Label();
            lab_DispStartMonth = new System.Windows.Forms.Label();
            lab_EndYear = new System.Windows.Forms.Label();
            lab_StartYear = new System.Windows.Forms.Label();
            lab_EndMin = new System.Windows.Forms.Label();
            lab_DispEndMin = new System.Windows.Forms.Label();
            lab_EndHour = new System.Windows.Forms.Label();
            lab_DispEndHour = new System.Windows.Forms.Label();
            lab_DispEndYear = new System.Windows.Forms.Label();
            lab_EndTime = new System.Windows.Forms.Label();
            lab_StartMin = new System.Windows.Forms.Label();
            lab_DispStartMin = new System.Windows.Forms.Label();
            lab_StartHour = new System.Windows.Forms.Label();
            lab_DispStartHour = new System.Windows.Forms.Label();
            lab_DispStartYear = new System.Windows.Forms.Label();
            lab_StartTime = new System.Windows.Forms.Label();
            button_Interrupt = new System.Windows.Forms.Button();
            pnl_Count.SuspendLayout();
            pnl_Parcent.SuspendLayout();
            pnl_Time.SuspendLayout();
            pnl_StartEnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Count
            // 
            pnl_Count.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_Count.Controls.Add(lab_Div);
            pnl_Count.Controls.Add(lab_TotalCount);
            pnl_Count.Controls.Add(lab_DoneCount);
            pnl_Count.Location = new System.Drawing.Point(7, 7);
            pnl_Count.Name = "pnl_Count";
            pnl_Count.Size = new System.Drawing.Size(455, 52);
            pnl_Count.TabIndex = 20;
            // 
            // lab_Div
            // 
            lab_Div.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_Div.Location = new System.Drawing.Point(206, 12);
            lab_Div.Name = "lab_Div";
            lab_Div.Size = new System.Drawing.Size(40, 24);
            lab_Div.TabIndex = 5;
            lab_Div.Text = "／";
            lab_Div.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_TotalCount
            // 
            lab_TotalCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_TotalCount.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_TotalCount.Location = new System.Drawing.Point(249, 12);
            lab_TotalCount.Name = "lab_TotalCount";
            lab_TotalCount.Size = new System.Drawing.Size(105, 24);
            lab_TotalCount.TabIndex = 4;
            lab_TotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DoneCount
            // 
            lab_DoneCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DoneCount.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DoneCount.Location = new System.Drawing.Point(98, 12);
            lab_DoneCount.Name = "lab_DoneCount";
            lab_DoneCount.Size = new System.Drawing.Size(105, 24);
            lab_DoneCount.TabIndex = 3;
            lab_DoneCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Parcent
            // 
            pnl_Parcent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_Parcent.Controls.Add(progBar_DoneParcent);
            pnl_Parcent.Controls.Add(lab_Parcent);
            pnl_Parcent.Controls.Add(lab_DoneParcent);
            pnl_Parcent.Location = new System.Drawing.Point(7, 62);
            pnl_Parcent.Name = "pnl_Parcent";
            pnl_Parcent.Size = new System.Drawing.Size(455, 55);
            pnl_Parcent.TabIndex = 21;
            // 
            // progBar_DoneParcent
            // 
            progBar_DoneParcent.Location = new System.Drawing.Point(131, 14);
            progBar_DoneParcent.Name = "progBar_DoneParcent";
            progBar_DoneParcent.Size = new System.Drawing.Size(294, 24);
            progBar_DoneParcent.TabIndex = 8;
            // 
            // lab_Parcent
            // 
            lab_Parcent.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_Parcent.Location = new System.Drawing.Point(106, 14);
            lab_Parcent.Name = "lab_Parcent";
            lab_Parcent.Size = new System.Drawing.Size(22, 24);
            lab_Parcent.TabIndex = 7;
            lab_Parcent.Text = "％";
            lab_Parcent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DoneParcent
            // 
            lab_DoneParcent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DoneParcent.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DoneParcent.Location = new System.Drawing.Point(22, 14);
            lab_DoneParcent.Name = "lab_DoneParcent";
            lab_DoneParcent.Size = new System.Drawing.Size(81, 24);
            lab_DoneParcent.TabIndex = 6;
            lab_DoneParcent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Time
            // 
            pnl_Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_Time.Controls.Add(lab_RemainSec);
            pnl_Time.Controls.Add(lab_DispRemainSec);
            pnl_Time.Controls.Add(lab_RemainMin);
            pnl_Time.Controls.Add(lab_DispRemainMin);
            pnl_Time.Controls.Add(lab_RemainHour);
            pnl_Time.Controls.Add(lab_DispRemainHour);
            pnl_Time.Controls.Add(lab_RemainTime);
            pnl_Time.Controls.Add(lab_ElapseSec);
            pnl_Time.Controls.Add(lab_DispElapseSec);
            pnl_Time.Controls.Add(lab_ElapseMin);
            pnl_Time.Controls.Add(lab_DispElapseMin);
            pnl_Time.Controls.Add(lab_ElapseHour);
            pnl_Time.Controls.Add(lab_DispElapseHour);
            pnl_Time.Controls.Add(lab_ElapseTime);
            pnl_Time.Location = new System.Drawing.Point(7, 120);
            pnl_Time.Name = "pnl_Time";
            pnl_Time.Size = new System.Drawing.Size(455, 74);
            pnl_Time.TabIndex = 22;
            // 
            // lab_RemainSec
            // 
            lab_RemainSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_RemainSec.Location = new System.Drawing.Point(369, 39);
            lab_RemainSec.Name = "lab_RemainSec";
            lab_RemainSec.Size = new System.Drawing.Size(23, 24);
            lab_RemainSec.TabIndex = 33;
            lab_RemainSec.Text = "秒";
            lab_RemainSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispRemainSec
            // 
            lab_DispRemainSec.BackColor = System.Drawing.SystemColors.InactiveCaption;
            lab_DispRemainSec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispRemainSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispRemainSec.Location = new System.Drawing.Point(331, 39);
            lab_DispRemainSec.Name = "lab_DispRemainSec";
            lab_DispRemainSec.Size = new System.Drawing.Size(32, 24);
            lab_DispRemainSec.TabIndex = 32;
            lab_DispRemainSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_RemainMin
            // 
            lab_RemainMin.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_RemainMin.Location = new System.Drawing.Point(302, 39);
            lab_RemainMin.Name = "lab_RemainMin";
            lab_RemainMin.Size = new System.Drawing.Size(23, 24);
            lab_RemainMin.TabIndex = 31;
            lab_RemainMin.Text = "分";
            lab_RemainMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispRemainMin
            // 
            lab_DispRemainMin.BackColor = System.Drawing.SystemColors.InactiveCaption;
            lab_DispRemainMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispRemainMin.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispRemainMin.Location = new System.Drawing.Point(264, 39);
            lab_DispRemainMin.Name = "lab_DispRemainMin";
            lab_DispRemainMin.Size = new System.Drawing.Size(32, 24);
            lab_DispRemainMin.TabIndex = 30;
            lab_DispRemainMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_RemainHour
            // 
            lab_RemainHour.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_RemainHour.Location = new System.Drawing.Point(235, 39);
            lab_RemainHour.Name = "lab_RemainHour";
            lab_RemainHour.Size = new System.Drawing.Size(23, 24);
            lab_RemainHour.TabIndex = 29;
            lab_RemainHour.Text = "時";
            lab_RemainHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispRemainHour
            // 
            lab_DispRemainHour.BackColor = System.Drawing.SystemColors.InactiveCaption;
            lab_DispRemainHour.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispRemainHour.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispRemainHour.Location = new System.Drawing.Point(121, 39);
            lab_DispRemainHour.Name = "lab_DispRemainHour";
            lab_DispRemainHour.Size = new System.Drawing.Size(111, 24);
            lab_DispRemainHour.TabIndex = 28;
            lab_DispRemainHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_RemainTime
            // 
            lab_RemainTime.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_RemainTime.Location = new System.Drawing.Point(39, 39);
            lab_RemainTime.Name = "lab_RemainTime";
            lab_RemainTime.Size = new System.Drawing.Size(79, 24);
            lab_RemainTime.TabIndex = 27;
            lab_RemainTime.Text = "残り時間";
            lab_RemainTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_ElapseSec
            // 
            lab_ElapseSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_ElapseSec.Location = new System.Drawing.Point(369, 9);
            lab_ElapseSec.Name = "lab_ElapseSec";
            lab_ElapseSec.Size = new System.Drawing.Size(23, 24);
            lab_ElapseSec.TabIndex = 26;
            lab_ElapseSec.Text = "秒";
            lab_ElapseSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispElapseSec
            // 
            lab_DispElapseSec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispElapseSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispElapseSec.Location = new System.Drawing.Point(331, 9);
            lab_DispElapseSec.Name = "lab_DispElapseSec";
            lab_DispElapseSec.Size = new System.Drawing.Size(32, 24);
            lab_DispElapseSec.TabIndex = 25;
            lab_DispElapseSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_ElapseMin
            // 
            lab_ElapseMin.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_ElapseMin.Location = new System.Drawing.Point(302, 9);
            lab_ElapseMin.Name = "lab_ElapseMin";
            lab_ElapseMin.Size = new System.Drawing.Size(23, 24);
            lab_ElapseMin.TabIndex = 24;
            lab_ElapseMin.Text = "分";
            lab_ElapseMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispElapseMin
            // 
            lab_DispElapseMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispElapseMin.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispElapseMin.Location = new System.Drawing.Point(264, 9);
            lab_DispElapseMin.Name = "lab_DispElapseMin";
            lab_DispElapseMin.Size = new System.Drawing.Size(32, 24);
            lab_DispElapseMin.TabIndex = 23;
            lab_DispElapseMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_ElapseHour
            // 
            lab_ElapseHour.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_ElapseHour.Location = new System.Drawing.Point(235, 9);
            lab_ElapseHour.Name = "lab_ElapseHour";
            lab_ElapseHour.Size = new System.Drawing.Size(23, 24);
            lab_ElapseHour.TabIndex = 22;
            lab_ElapseHour.Text = "時";
            lab_ElapseHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispElapseHour
            // 
            lab_DispElapseHour.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispElapseHour.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispElapseHour.Location = new System.Drawing.Point(121, 9);
            lab_DispElapseHour.Name = "lab_DispElapseHour";
            lab_DispElapseHour.Size = new System.Drawing.Size(111, 24);
            lab_DispElapseHour.TabIndex = 21;
            lab_DispElapseHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_ElapseTime
            // 
            lab_ElapseTime.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_ElapseTime.Location = new System.Drawing.Point(39, 9);
            lab_ElapseTime.Name = "lab_ElapseTime";
            lab_ElapseTime.Size = new System.Drawing.Size(79, 24);
            lab_ElapseTime.TabIndex = 20;
            lab_ElapseTime.Text = "経過時間";
            lab_ElapseTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_StartEnd
            // 
            pnl_StartEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_StartEnd.Controls.Add(lab_EndSec);
            pnl_StartEnd.Controls.Add(lab_DispEndSec);
            pnl_StartEnd.Controls.Add(lab_StartSec);
            pnl_StartEnd.Controls.Add(lab_DispStartSec);
            pnl_StartEnd.Controls.Add(lab_EndDay);
            pnl_StartEnd.Controls.Add(lab_StartDay);
            pnl_StartEnd.Controls.Add(lab_DispEndDay);
            pnl_StartEnd.Controls.Add(lab_DispStartDay);
            pnl_StartEnd.Controls.Add(lab_EndMonth);
            pnl_StartEnd.Controls.Add(lab_StartMonth);
            pnl_StartEnd.Controls.Add(lab_DispEndMonth);
            pnl_StartEnd.Controls.Add(lab_DispStartMonth);
            pnl_StartEnd.Controls.Add(lab_EndYear);
            pnl_StartEnd.Controls.Add(lab_StartYear);
            pnl_StartEnd.Controls.Add(lab_EndMin);
            pnl_StartEnd.Controls.Add(lab_DispEndMin);
            pnl_StartEnd.Controls.Add(lab_EndHour);
            pnl_StartEnd.Controls.Add(lab_DispEndHour);
            pnl_StartEnd.Controls.Add(lab_DispEndYear);
            pnl_StartEnd.Controls.Add(lab_EndTime);
            pnl_StartEnd.Controls.Add(lab_StartMin);
            pnl_StartEnd.Controls.Add(lab_DispStartMin);
            pnl_StartEnd.Controls.Add(lab_StartHour);
            pnl_StartEnd.Controls.Add(lab_DispStartHour);
            pnl_StartEnd.Controls.Add(lab_DispStartYear);
            pnl_StartEnd.Controls.Add(lab_StartTime);
            pnl_StartEnd.Location = new System.Drawing.Point(7, 197);
            pnl_StartEnd.Name = "pnl_StartEnd";
            pnl_StartEnd.Size = new System.Drawing.Size(455, 74);
            pnl_StartEnd.TabIndex = 34;
            // 
            // lab_EndSec
            // 
            lab_EndSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_EndSec.Location = new System.Drawing.Point(423, 39);
            lab_EndSec.Name = "lab_EndSec";
            lab_EndSec.Size = new System.Drawing.Size(23, 24);
            lab_EndSec.TabIndex = 47;
            lab_EndSec.Text = "秒";
            lab_EndSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispEndSec
            // 
            lab_DispEndSec.BackColor = System.Drawing.SystemColors.InactiveCaption;
            lab_DispEndSec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispEndSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispEndSec.Location = new System.Drawing.Point(388, 39);
            lab_DispEndSec.Name = "lab_DispEndSec";
            lab_DispEndSec.Size = new System.Drawing.Size(32, 24);
            lab_DispEndSec.TabIndex = 46;
            lab_DispEndSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_StartSec
            // 
            lab_StartSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_StartSec.Location = new System.Drawing.Point(423, 9);
            lab_StartSec.Name = "lab_StartSec";
            lab_StartSec.Size = new System.Drawing.Size(23, 24);
            lab_StartSec.TabIndex = 45;
            lab_StartSec.Text = "秒";
            lab_StartSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispStartSec
            // 
            lab_DispStartSec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispStartSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispStartSec.Location = new System.Drawing.Point(388, 9);
            lab_DispStartSec.Name = "lab_DispStartSec";
            lab_DispStartSec.Size = new System.Drawing.Size(32, 24);
            lab_DispStartSec.TabIndex = 44;
            lab_DispStartSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_EndDay
            // 
            lab_EndDay.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_EndDay.Location = new System.Drawing.Point(244, 39);
            lab_EndDay.Name = "lab_EndDay";
            lab_EndDay.Size = new System.Drawing.Size(23, 24);
            lab_EndDay.TabIndex = 43;
            lab_EndDay.Text = "日";
            lab_EndDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_StartDay
            // 
            lab_StartDay.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_StartDay.Location = new System.Drawing.Point(244, 9);
            lab_StartDay.Name = "lab_StartDay";
            lab_StartDay.Size = new System.Drawing.Size(23, 24);
            lab_StartDay.TabIndex = 42;
            lab_StartDay.Text = "日";
            lab_StartDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispEndDay
            // 
            lab_DispEndDay.BackColor = System.Drawing.SystemColors.InactiveCaption;
            lab_DispEndDay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispEndDay.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispEndDay.Location = new System.Drawing.Point(209, 39);
            lab_DispEndDay.Name = "lab_DispEndDay";
            lab_DispEndDay.Size = new System.Drawing.Size(32, 24);
            lab_DispEndDay.TabIndex = 41;
            lab_DispEndDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispStartDay
            // 
            lab_DispStartDay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispStartDay.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispStartDay.Location = new System.Drawing.Point(209, 9);
            lab_DispStartDay.Name = "lab_DispStartDay";
            lab_DispStartDay.Size = new System.Drawing.Size(32, 24);
            lab_DispStartDay.TabIndex = 40;
            lab_DispStartDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_EndMonth
            // 
            lab_EndMonth.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_EndMonth.Location = new System.Drawing.Point(183, 39);
            lab_EndMonth.Name = "lab_EndMonth";
            lab_EndMonth.Size = new System.Drawing.Size(23, 24);
            lab_EndMonth.TabIndex = 39;
            lab_EndMonth.Text = "月";
            lab_EndMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_StartMonth
            // 
            lab_StartMonth.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_StartMonth.Location = new System.Drawing.Point(183, 9);
            lab_StartMonth.Name = "lab_StartMonth";
            lab_StartMonth.Size = new System.Drawing.Size(23, 24);
            lab_StartMonth.TabIndex = 38;
            lab_StartMonth.Text = "月";
            lab_StartMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispEndMonth
            // 
            lab_DispEndMonth.BackColor = System.Drawing.SystemColors.InactiveCaption;
            lab_DispEndMonth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispEndMonth.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispEndMonth.Location = new System.Drawing.Point(148, 39);
            lab_DispEndMonth.Name = "lab_DispEndMonth";
            lab_DispEndMonth.Size = new System.Drawing.Size(32, 24);
            lab_DispEndMonth.TabIndex = 37;
            lab_DispEndMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispStartMonth
            // 
            lab_DispStartMonth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispStartMonth.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispStartMonth.Location = new System.Drawing.Point(148, 9);
            lab_DispStartMonth.Name = "lab_DispStartMonth";
            lab_DispStartMonth.Size = new System.Drawing.Size(32, 24);
            lab_DispStartMonth.TabIndex = 36;
            lab_DispStartMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_EndYear
            // 
            lab_EndYear.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_EndYear.Location = new System.Drawing.Point(124, 39);
            lab_EndYear.Name = "lab_EndYear";
            lab_EndYear.Size = new System.Drawing.Size(23, 24);
            lab_EndYear.TabIndex = 35;
            lab_EndYear.Text = "年";
            lab_EndYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_StartYear
            // 
            lab_StartYear.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_StartYear.Location = new System.Drawing.Point(124, 9);
            lab_StartYear.Name = "lab_StartYear";
            lab_StartYear.Size = new System.Drawing.Size(23, 24);
            lab_StartYear.TabIndex = 34;
            lab_StartYear.Text = "年";
            lab_StartYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_EndMin
            // 
            lab_EndMin.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_EndMin.Location = new System.Drawing.Point(362, 39);
            lab_EndMin.Name = "lab_EndMin";
            lab_EndMin.Size = new System.Drawing.Size(23, 24);
            lab_EndMin.TabIndex = 33;
            lab_EndMin.Text = "分";
            lab_EndMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispEndMin
            // 
            lab_DispEndMin.BackColor = System.Drawing.SystemColors.InactiveCaption;
            lab_DispEndMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispEndMin.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispEndMin.Location = new System.Drawing.Point(327, 39);
            lab_DispEndMin.Name = "lab_DispEndMin";
            lab_DispEndMin.Size = new System.Drawing.Size(32, 24);
            lab_DispEndMin.TabIndex = 32;
            lab_DispEndMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_EndHour
            // 
            lab_EndHour.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_EndHour.Location = new System.Drawing.Point(303, 39);
            lab_EndHour.Name = "lab_EndHour";
            lab_EndHour.Size = new System.Drawing.Size(23, 24);
            lab_EndHour.TabIndex = 31;
            lab_EndHour.Text = "時";
            lab_EndHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispEndHour
            // 
            lab_DispEndHour.BackColor = System.Drawing.SystemColors.InactiveCaption;
            lab_DispEndHour.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispEndHour.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispEndHour.Location = new System.Drawing.Point(268, 39);
            lab_DispEndHour.Name = "lab_DispEndHour";
            lab_DispEndHour.Size = new System.Drawing.Size(32, 24);
            lab_DispEndHour.TabIndex = 30;
            lab_DispEndHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispEndYear
            // 
            lab_DispEndYear.BackColor = System.Drawing.SystemColors.InactiveCaption;
            lab_DispEndYear.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispEndYear.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispEndYear.Location = new System.Drawing.Point(71, 39);
            lab_DispEndYear.Name = "lab_DispEndYear";
            lab_DispEndYear.Size = new System.Drawing.Size(50, 24);
            lab_DispEndYear.TabIndex = 28;
            lab_DispEndYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_EndTime
            // 
            lab_EndTime.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_EndTime.Location = new System.Drawing.Point(7, 39);
            lab_EndTime.Name = "lab_EndTime";
            lab_EndTime.Size = new System.Drawing.Size(61, 24);
            lab_EndTime.TabIndex = 27;
            lab_EndTime.Text = "終了時刻";
            lab_EndTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_StartMin
            // 
            lab_StartMin.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_StartMin.Location = new System.Drawing.Point(362, 9);
            lab_StartMin.Name = "lab_StartMin";
            lab_StartMin.Size = new System.Drawing.Size(23, 24);
            lab_StartMin.TabIndex = 26;
            lab_StartMin.Text = "分";
            lab_StartMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispStartMin
            // 
            lab_DispStartMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispStartMin.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispStartMin.Location = new System.Drawing.Point(327, 9);
            lab_DispStartMin.Name = "lab_DispStartMin";
            lab_DispStartMin.Size = new System.Drawing.Size(32, 24);
            lab_DispStartMin.TabIndex = 25;
            lab_DispStartMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_StartHour
            // 
            lab_StartHour.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_StartHour.Location = new System.Drawing.Point(303, 9);
            lab_StartHour.Name = "lab_StartHour";
            lab_StartHour.Size = new System.Drawing.Size(23, 24);
            lab_StartHour.TabIndex = 24;
            lab_StartHour.Text = "時";
            lab_StartHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispStartHour
            // 
            lab_DispStartHour.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispStartHour.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispStartHour.Location = new System.Drawing.Point(268, 9);
            lab_DispStartHour.Name = "lab_DispStartHour";
            lab_DispStartHour.Size = new System.Drawing.Size(32, 24);
            lab_DispStartHour.TabIndex = 23;
            lab_DispStartHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_DispStartYear
            // 
            lab_DispStartYear.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lab_DispStartYear.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_DispStartYear.Location = new System.Drawing.Point(71, 9);
            lab_DispStartYear.Name = "lab_DispStartYear";
            lab_DispStartYear.Size = new System.Drawing.Size(50, 24);
            lab_DispStartYear.TabIndex = 21;
            lab_DispStartYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_StartTime
            // 
            lab_StartTime.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lab_StartTime.Location = new System.Drawing.Point(7, 9);
            lab_StartTime.Name = "lab_StartTime";
            lab_StartTime.Size = new System.Drawing.Size(61, 24);
            lab_StartTime.TabIndex = 20;
            lab_StartTime.Text = "開始時刻";
            lab_StartTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_Interrupt
            // 
            button_Interrupt.DialogResult = System.Windows.Forms.DialogResult.Abort;
            button_Interrupt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button_Interrupt.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            button_Interrupt.Location = new System.Drawing.Point(184, 278);
            button_Interrupt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            button_Interrupt.Name = "button_Interrupt";
            button_Interrupt.Size = new System.Drawing.Size(100, 26);
            button_Interrupt.TabIndex = 35;
            button_Interrupt.Text = "中 断";
            button_Interrupt.UseVisualStyleBackColor = true;
            button_Interrupt.Click += new System.EventHandler(this.button_Interrupt_Click);
            // 
            // WpAggregateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 311);
            this.Controls.Add(this.button_Interrupt);
            this.Controls.Add(this.pnl_StartEnd);
            this.Controls.Add(this.pnl_Time);
            this.Controls.Add(this.pnl_Parcent);
            this.Controls.Add(this.pnl_Count);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "WpAggregateView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WhitePixel";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.WpAggregateView_Load);
            this.Shown += new System.EventHandler(this.WpAggregateView_Shown);
            pnl_Count.ResumeLayout(false);
            pnl_Parcent.ResumeLayout(false);
            pnl_Time.ResumeLayout(false);
            pnl_StartEnd.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}

/*
 * A single-line text field paired with an icon docked on the right that works as a button. Text,
 * icon and password settings are passed through to the inner TextBox and T4IconBox. On load the
 * control switches to a regular font, fixes its height at 32, wires the icon click and sets the
 * Idle state. A left click on the icon, or Ctrl+Enter, raises OnButtonClick. A bare Enter clicks
 * AcceptButton and a bare Escape calls Close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObveTec.Enums;
using ObveTec.Resources;
using ObveTec.Windows.Forms;

namespace ObveTec.Windows.ThemedForms
{
	public class T4TextBox	:	T3UserControl
	{
		private	System.ComponentModel.IContainer	components;
		protected	T4IconBox	imageBox1;
		private		TextBox	textBox1;
		/// <summary>
		/// The fixed height used on load and by the Height setter. It matches the designer size of
		/// 128×32.
		/// </summary>
		protected readonly int defaultHeight = 32;

		public T4TextBox	()
		{
			InitializeComponent ();
			imageBox1.IconSize = 13f;
		}

		#region Events

			/// <summary>
			/// Raised with the click's sender, which is the icon box for a mouse click and this
			/// control for Ctrl+Enter.
			/// </summary>
			[Category	( "Behavior" )]
			public	event	EventHandler	OnButtonClick;

		#endregion

		#region Protected Overriden Methods

			protected override void OnLoad (EventArgs e)
			{
				base.OnLoad (e);
				// Builds a new font from the current one with the Regular style. Height is then
				// pinned to defaultHeight, whatever the designer stored.
				Font		= new Font (Font, FontStyle.Regular);
				Height		= defaultHeight;

				textBox1.BorderStyle	= BorderStyle.None;
				textBox1.Cursor			= Cursors.Default;
				textBox1.Font			= Font;
				// A borderless text box's PreferredHeight is its single-line text height, so the
				// field does not stretch to the control's height.
				textBox1.Height			= textBox1.PreferredHeight;
				textBox1.HideSelection	= false;

				// Overrides the designer width of 18.
				imageBox1.Width			= 24;
				imageBox1.MouseClick	+= button_MouseClick;

				textBox1.PseudoFill();

				CaptureEvents( textBox1 );
				CaptureEvents( imageBox1 );

				// Set last, after both children are configured and their events captured.
				VisualState				= ControlState.Idle;
			}

			protected override void OnGotFocus (EventArgs e)
			{
				base.OnGotFocus (e);
				textBox1.Focus ();
			}

			protected override void OnPreviewKeyDown (PreviewKeyDownEventArgs e)
			{
				base.OnPreviewKeyDown (e);
				switch (e.KeyCode)
				{
					case	Keys.Escape:
							// Only a bare Escape triggers Close. Any modifier lets the key
							// through.
							if (!e.Control && !e.Shift && !e.Alt) {
								this.Close();
							}
							break;

					case	Keys.Enter:
							if (e.Control) {
								// Fakes a single left click so button_MouseClick passes its button
								// check and raises OnButtonClick.
								button_MouseClick(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
								break;
							}
							if (!e.Control && !e.Shift && !e.Alt) {
								AcceptButton?.PerformClick();
								// Handled here, so the form does not click AcceptButton again.
								e.IsInputKey = true;
							}
							break;
					}
			}

		#endregion

		#region Attributes

			[Category	( "Appearance" )]
			[DesignerSerializationVisibility	( DesignerSerializationVisibility.Visible )]
			public	string	Icon {
				get {
					return imageBox1.Icon;
				}
				set {
					imageBox1.Icon = value;
				}
			}

			[Category	( "Appearance" )]
			[DesignerSerializationVisibility	( DesignerSerializationVisibility.Visible )]
			public	float	IconSize {
				get
					{
					return	imageBox1.IconSize;
					}
				set
					{
					imageBox1.IconSize = value;
					}
				}

			[Category	( "Appearance" )]
			[DesignerSerializationVisibility	( DesignerSerializationVisibility.Visible )]
			[EditorBrowsable	( EditorBrowsableState.Advanced )]
			public	bool	UseSystemPasswordChar {
				get
					{
					return	textBox1.UseSystemPasswordChar;
					}
				set
					{
					textBox1.UseSystemPasswordChar = value;
					}
				}

			/// <summary>
			/// Text lives entirely in the inner text box. The base control's Text is not used.
			/// </summary>
			[Category	( "Data" )]
			public	override	string	Text
				{
				get
					{
					return	textBox1.GetText ();
					}
				set
					{
					textBox1.SetText (value);
					}
				}

			[Browsable	( false )]
			[EditorBrowsable	( EditorBrowsableState.Never )]
			[DesignerSerializationVisibility	( DesignerSerializationVisibility.Hidden )]
			public	TextBox	TextBox
				{
				get
					{
					return textBox1;
					}
				set
					{
					textBox1 = value;
					}
				}

		#endregion

		#region Hiden Attributes

			[Browsable				( false )]
			[EditorBrowsable		( EditorBrowsableState.Never )]
			[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
			public	new	int	Height
				{
				get
					{
					return	base.Height;
					}
				set
					{
					// The assigned value is ignored. For example, Height = 50 leaves the control
					// 32 pixels high.
					base.Height = this.defaultHeight;
					}
				}

		#endregion

		#region IndirectControlConnection
		
			public void SetTooltipText (System.Windows.Forms.ToolTip toolTip, string text)
			{
				// The tooltip is attached only to the icon box, not to the text field.
				toolTip.SetToolTip (imageBox1, text);
			}
		#endregion

		#region IconButton Events

			protected virtual void button_MouseClick ( Object sender, MouseEventArgs e )
			{
				// Right and middle clicks on the icon are ignored.
				if ( e.Button == MouseButtons.Left ) {
					OnButtonClick?.Invoke(sender, e);
				}
			}

		#endregion

		#region Initializer

			protected override void Dispose( bool disposing )
			{
				if ( disposing && components != null ) {
					components.Dispose ();
				}
				base.Dispose ( disposing );
			}

			void	InitializeComponent ()
				{
				this.imageBox1 = new ObveTec.Windows.ThemedForms.T4IconBox();
				this.textBox1 = new System.Windows.Forms.TextBox();
				this.SuspendLayout();
				// 
				// imageBox1
				// 
				this.imageBox1.Dock = System.Windows.Forms.DockStyle.Right;
				this.imageBox1.EnableMenuOnClick = false;
				this.imageBox1.EnableMovable = false;
				this.imageBox1.EnableReactiveVisual = true;
				this.imageBox1.Icon = null;
				this.imageBox1.IconSize = 13F;
				this.imageBox1.Location = new System.Drawing.Point(108, 2);
				this.imageBox1.Name = "imageBox1";
				this.imageBox1.Size = new System.Drawing.Size(18, 28);
				this.imageBox1.TabIndex = 1;
				this.imageBox1.TabStop = false;
				// 
				// textBox1
				// 
				this.textBox1.BackColor = System.Drawing.SystemColors.Window;
				this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.textBox1.HideSelection = false;
				this.textBox1.Location = new System.Drawing.Point(2, 2);
				this.textBox1.Name = "textBox1";
				this.textBox1.Size = new System.Drawing.Size(106, 16);
				this.textBox1.TabIndex = 2;
				// 
				// ThIconButtonTextBox
				// 
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
				this.Controls.Add(this.textBox1);
				this.Controls.Add(this.imageBox1);
				this.Name = "ThIconButtonTextBox";
				this.Size = new System.Drawing.Size(128, 32);
				this.ResumeLayout(false);
				this.PerformLayout();

				}

		#endregion

	}
}

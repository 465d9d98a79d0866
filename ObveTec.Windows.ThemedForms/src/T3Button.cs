/*
 * A themed button whose caption and image are drawn by a single label docked to fill the control.
 * Setting VisualState picks a style from T3DefaultVisualStyle, refreshes the background, then
 * copies that style's colours, font weight and a matching image onto the label before repainting.
 * Checked holds the Active look while the state is Idle. A left click can also open the
 * ContextMenuStrip at the pointer when EnableMenuOnClick is on.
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
	public class	T3Button	:	T3UserControl
	{
		private	System.ComponentModel.IContainer	components;
		/// <summary>
		/// Backing store for VisualState. It keeps the state that was requested, so it can read
		/// Idle while a checked button shows the Active style.
		/// </summary>
		private ControlState currentVisualState;
		private System.Windows.Forms.Label label1;

		public T3Button ()
		{
			InitializeComponent ();
			// Replaces the name "TButton" that InitializeComponent just assigned.
			this.Name						= "Button";
			this.label1.ImageAlign			= System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.BackColor			= Color.Transparent;
			// The label covers the whole client area, so it is handed to CaptureEvents from the
			// base class.
			CaptureEvents ( this.label1 );
		}

		#region Protected Overrided Methods
		
			protected override void OnGotFocus (EventArgs e)
			{
				base.OnGotFocus (e);
				// Focus is passed on to the inner label, which is the child that holds the
				// caption.
				this.label1.Focus ();
			}

			protected override void OnMouseClick (MouseEventArgs e)
			{
				base.OnMouseClick (e);

				// Only the left button is handled here. e.Location is in this control's client
				// coordinates, which is what Show(this, point) expects.
				if ( e.Button == MouseButtons.Left && EnableMenuOnClick && ContextMenuStrip != null ) {
					this.ContextMenuStrip.Show (this, e.Location);
				}
			}

		#endregion

		#region Attributes

			protected	override	ControlState	VisualState
				{
				get
					{
					return	currentVisualState;
					}
				set
					{
						currentVisualState = value;

						// For example, Idle with Checked true gives the Active style, and Idle
						// with Checked false gives Default.
						switch ( value ) {
								case	ControlState.Hover	:
										CurrentStyle = T3DefaultVisualStyle.Hover;
										break;

								case	ControlState.Active	:
										CurrentStyle = T3DefaultVisualStyle.Active;
										break;

								case	ControlState.Idle	:
								default:
										if ( Checked ) {
											CurrentStyle = T3DefaultVisualStyle.Active;
										}
										else {
											CurrentStyle = ( ( value == ControlState.Active ) ? T3DefaultVisualStyle.Hover : T3DefaultVisualStyle.Default );
										}
										break;
										}
						
						UpdateBackground ();

						label1.ForeColor = CurrentStyle.ForeColour;
						// A new Font is made on every state change, keeping the control's family
						// and size with the style's weight. The one it replaces is released,
						// unless it is the font the label inherits from this control.
						var labelFont	 = label1.Font;
						label1.Font		 = new Font (Font, CurrentStyle.ForeStyle);
						if (labelFont != Font) labelFont.Dispose ();
						label1.BackColor = CurrentStyle.BackColour;

						// Hover shows HoverImage, Active shows ActiveImage, and every other state
						// shows IdleImage. A null image leaves the label with no picture.
						switch (value)
						{
							case	ControlState.Hover:
									label1.Image = HoverImage;
									break;

							case	ControlState.Active:
									label1.Image = ActiveImage;
									break;
							
							case	ControlState.Idle:
							default	:
									label1.Image = (VisualState == ControlState.Active) ? HoverImage : IdleImage;
									break;
						}

						// Repaints the control so the new background and style are drawn.
						Invalidate ();
					}
				}

			[Category	( "Appearance" )]
			[DesignerSerializationVisibility	( DesignerSerializationVisibility.Visible )]
			public	string	LabelText
				{
				get
					{
					return	label1.GetText ();
					}
				set
					{
					label1.SetText ( value );
					}
				}

			[Category	( "Appearance" )]
			[DesignerSerializationVisibility	( DesignerSerializationVisibility.Visible )]
			public	Image		IdleImage {
				get;
				set;
				}

			[Category	( "Appearance" )]
			[DesignerSerializationVisibility	( DesignerSerializationVisibility.Visible )]
			public	Image		HoverImage {
				get;
				set;
				}

			[Category	( "Appearance" )]
			[DesignerSerializationVisibility	( DesignerSerializationVisibility.Visible )]
			public	Image		ActiveImage {
				get;
				set;
				}

			[Category	( "Appearance" )]
			[DesignerSerializationVisibility	( DesignerSerializationVisibility.Visible )]
			public	bool		Checked {
				get;
				set;
				}

			[Category	( "Behaviour" )]
			[DesignerSerializationVisibility	( DesignerSerializationVisibility.Visible )]
			public	bool		EnableMenuOnClick {
				get;
				set;
				}

		#endregion

		#region Hidden Attributes

			/// <summary>
			/// Exposes the inner label so callers can reach it directly. Content serialization lets
			/// the designer write out the label's own properties.
			/// </summary>
			[Browsable				( false )]
			[EditorBrowsable		( EditorBrowsableState.Never )]
			[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
			public	Label	Label
				{
				get
					{
					return	this.label1;
					}
				}

		#endregion

		#region Disposing

			protected override void Dispose( bool disposing )
			{
				if ( disposing && components != null ) {
					components.Dispose ();
				}
				base.Dispose ( disposing );
			}

		#endregion
		#region Initializer

			private void InitializeComponent ()
				{
				this.label1 = new System.Windows.Forms.Label();
				this.SuspendLayout();
				// 
				// label1
				// 
				this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
				this.label1.Location = new System.Drawing.Point(4, 4);
				this.label1.Margin = new System.Windows.Forms.Padding(0);
				this.label1.Name = "label1";
				// The control is 149×37 with padding 4,4,3,3, which leaves 149−4−3 = 142 by 37−4−3
				// = 30 for the filled label.
				this.label1.Size = new System.Drawing.Size(142, 30);
				this.label1.TabIndex = 0;
				this.label1.Text = "label1";
				this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// 
				// TButton
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Controls.Add(this.label1);
				this.Name = "TButton";
				this.Padding = new System.Windows.Forms.Padding(4, 4, 3, 3);
				this.Size = new System.Drawing.Size(149, 37);
				this.ResumeLayout(false);

				}

		#endregion
	}

}

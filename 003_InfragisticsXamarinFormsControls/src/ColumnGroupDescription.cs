using System;
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Impl = Infragistics.Controls.Grid.Implementation;
using Xamarin.Forms;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// Shares the sort description's single core field; the group-specific members reach it through
	/// the casting Implementation below.
	/// </summary>
	public class ColumnGroupDescription : ColumnSortDescription
	{
        private FormatGroupTextEventHandler _formatText;

		public ColumnGroupDescription()
			: this( new Infragistics.Controls.Grid.Implementation.ColumnGroupDescription() ) { }

		public ColumnGroupDescription( string propertyPath )
			: this( new Infragistics.Controls.Grid.Implementation.ColumnGroupDescription( propertyPath ) ) { }

		public ColumnGroupDescription( string propertyPath, Infragistics.Core.Controls.DataSource.ListSortDirection direction )
			: this( new Infragistics.Controls.Grid.Implementation.ColumnGroupDescription( propertyPath, direction ) ) { }

		/// <summary>
		/// Passes the core object up to the base so that _implementation and the back reference are
		/// set once, in one place.
		/// </summary>
		internal ColumnGroupDescription( Infragistics.Controls.Grid.Implementation.ColumnGroupDescription impl )
            : base( impl )
		{
		}

		/// <summary>
		/// Hides the base property; the cast always succeeds because every constructor here builds
		/// or takes a core group description.
		/// </summary>
		internal new Infragistics.Controls.Grid.Implementation.ColumnGroupDescription Implementation
		{
			get
			{
				return (Infragistics.Controls.Grid.Implementation.ColumnGroupDescription)_implementation;
			}
		}

		#region DisplayName
		/// <summary>
		/// Gets/sets the value of the DisplayName property of the ColumnGroupDescription.
		/// </summary>
		public  String DisplayName
		{
			get
			{
				return this.Implementation.DisplayName;
			}
			set
			{
				this.Implementation.DisplayName = value;
			}
		}



		#endregion // DisplayName

		#region ValueFormat
		/// <summary>
		/// Gets/sets the value of the ValueFormat property of the ColumnGroupDescription.
		/// </summary>
		public  String ValueFormat
		{
			get
			{
				return this.Implementation.ValueFormat;
			}
			set
			{
				this.Implementation.ValueFormat = value;
			}
		}



		#endregion // ValueFormat

		#region FormatTextEvent

		#region OnFormatText

        /// <summary>
        /// Bridges the core event to the public one by converting the core arguments to their
        /// wrapper before raising.
        /// </summary>
        private void OnFormatText(object sender, Impl.FormatGroupTextEventArgs e)
        {
            this.OnFormatText((FormatGroupTextEventArgs)e.ToXFExternalObject());
        }

		/// <summary>
		/// Called when <see cref="FormatText"/> event is raised.
		/// </summary>
		/// <param name="e">The <see cref="FormatGroupTextEventArgs"/>
		/// instance containing the event data.</param>
		protected virtual void OnFormatText(FormatGroupTextEventArgs e)
        {
            // Copies the delegate first, so a handler removed on another thread between the check
            // and the call cannot cause a null call.
            var eh = this._formatText;

            if (eh != null)
            {
                eh(this, e);
            }
        }
		#endregion // OnFormatText

		/// <summary>
		/// Occurs when a member value is formatted for grouping.
		/// </summary>
		/// <example>
		/// <code language="cs" title="Custom Group Text (C#)">
		/// dgsGrid4.FormatText += (sender, args) =>
		/// {
		///     args.GroupText = names[(int)args.Value];
		/// };
		///
		/// dgsGrid4.GroupDescriptions.Add( new ColumnGroupDescription( "CategoryId", ListSortDirection.Ascending ) );
		/// </code>
		/// <code language="vb" title="Custom Group Text (VB)">
		/// Sub New()
		///     AddHandler dgsGrid4.FormatText,
		///     Sub(sender, args)
		///         args.GroupText = names( CInt(args.Value) )
		///     End Sub
		///
		///     dgsGrid4.GroupDescriptions.Add( New ColumnGroupDescription( "CategoryId", ListSortDirection.Ascending ) )
		/// End Sub
		/// </code>
		/// </example>
        public event FormatGroupTextEventHandler FormatText
        {
            // Subscribes to the core event only when the first handler arrives, so the core raises
            // nothing while no one listens.
            add
            {
                var oldValue = this._formatText;
                this._formatText += value;

                if (this._formatText != null && oldValue == null)
                {
                    this.Implementation.FormatText += new Impl.FormatGroupTextEventHandler(this.OnFormatText);
                }
            }
            remove
            {
                // Unsubscribes from the core only when the last handler leaves; removal matches by
                // target and method, so the new delegate removes the one added before.
                var oldValue = this._formatText;
                this._formatText -= value;

                if (this._formatText == null && oldValue != null)
                {
                    this.Implementation.FormatText -= new Impl.FormatGroupTextEventHandler(this.OnFormatText);
                }
            }
        }
		#endregion // FormatTextEvent

	}
}

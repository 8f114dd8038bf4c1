using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Impl = Infragistics.Controls.Grid.Implementation;
using Xamarin.Forms;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// Wraps a core summary description and relays its FormatText and ProvideCalculator events.
	/// Each event is forwarded from the core only while at least one handler is attached.
	/// </summary>
	public class ColumnSummaryDescription : IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }
        /// <summary>
        /// Holds only the public handlers; the core event is subscribed once, at the first handler,
        /// and released at the last.
        /// </summary>
        private FormatSummaryTextEventHandler _formatText;

        private ProvideCalculatorEventHandler _provideCalculator;
        static ColumnSummaryDescription()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public ColumnSummaryDescription()
			: this( new Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription() ) { }

		public ColumnSummaryDescription( string propertyPath )
			: this( new Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription( propertyPath ) ) { }

		public ColumnSummaryDescription( string propertyPath, Infragistics.Core.Controls.DataSource.SummaryOperand operand )
			: this( new Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription( propertyPath, operand ) ) { }

		/// <summary>
		/// Stores the core summary and sets its back reference, so conversions of this core object
		/// return this wrapper.
		/// </summary>
		internal ColumnSummaryDescription( Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription impl )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription Implementation
		{
			get
			{
				return _implementation;
			}
		}

		#region CalculatorDisplayName
		/// <summary>
		/// Gets/sets the value of the CalculatorDisplayName property of the ColumnSummaryDescription.
		/// </summary>
		public  String CalculatorDisplayName
		{
			get
			{
				return this.Implementation.CalculatorDisplayName;
			}
			set
			{
				this.Implementation.CalculatorDisplayName = value;
			}
		}



		#endregion // CalculatorDisplayName

		#region DisplayName
		/// <summary>
		/// Gets/sets the value of the DisplayName property of the ColumnSummaryDescription.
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

		#region Operand
		/// <summary>
		/// Gets/sets the value of the Operand property of the ColumnSummaryDescription.
		/// </summary>
		public  SummaryOperand Operand
		{
			get
			{
				return this.Implementation.Operand;
			}
			set
			{
				this.Implementation.Operand = value;
			}
		}



		#endregion // Operand

		#region PropertyPath
		/// <summary>
		/// Gets/sets the value of the PropertyPath property of the ColumnSummaryDescription.
		/// </summary>
		public  String PropertyPath
		{
			get
			{
				return this.Implementation.PropertyPath;
			}
			set
			{
				this.Implementation.PropertyPath = value;
			}
		}



		#endregion // PropertyPath

		#region ValueFormat
		/// <summary>
		/// Gets/sets the value of the ValueFormat property of the ColumnSummaryDescription.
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
		/// <summary>
		/// Equality and hashing both defer to the core object, so a wrapper counts as equal to
		/// another around an equal core description.
		/// </summary>
		public override bool Equals( object other )
		{
			return other is ColumnSummaryDescription && ((ColumnSummaryDescription)other).Implementation.Equals( this.Implementation );
		}

		public override int GetHashCode()
		{
			return this.Implementation.GetHashCode();
		}

		#region FormatTextEvent

		#region OnFormatText

        /// <summary>
        /// Converts the core format arguments to their wrapper; text set by a handler goes straight
        /// into the core arguments.
        /// </summary>
        private void OnFormatText(object sender, Impl.FormatSummaryTextEventArgs e)
        {
            this.OnFormatText((FormatSummaryTextEventArgs)e.ToXFExternalObject());
        }

		/// <summary>
		/// Called when <see cref="FormatText"/> event is raised.
		/// </summary>
		/// <param name="e">The <see cref="FormatSummaryTextEventArgs"/>
		/// instance containing the event data.</param>
		protected virtual void OnFormatText(FormatSummaryTextEventArgs e)
        {
            // Takes a local copy so a handler removed on another thread during the check cannot
            // make this call a null one.
            var eh = this._formatText;

            if (eh != null)
            {
                eh(this, e);
            }
        }
		#endregion // OnFormatText

		/// <summary>
		/// Occurs when the column's summary text is formatted.
		/// </summary>
		/// <example>
		///         <code language="cs" title="Custom summary text">
		///         LabeledTemplatesConverter converter = new LabeledTemplatesConverter();
		///
		///         DataTemplate resignedTemplate = new DataTemplate( typeof( StarTemplate ) );
		///         converter.Templates.Add( "Resigned", resignedTemplate );
		///         converter.Templates.Add( "---", resignedTemplate );
		///
		///         DataTemplate candidateTemplate = new DataTemplate( typeof( CheckTemplate ) );
		///         converter.Templates.Add( "Candidate", candidateTemplate );
		///         converter.Templates.Add( "---", candidateTemplate );
		///
		///         DataTemplate activeTemplate = new DataTemplate( typeof( IndeterminateBulletTemplate ) );
		///         converter.Templates.Add( "Active", activeTemplate );
		///         converter.Templates.Add( "---", activeTemplate );
		///
		///         converter.DefaultTemplate = new DataTemplate( typeof( ClipboardTemplate ) );
		///
		///         ColumnSortDescription statesDescr = new ColumnSortDescription( "State" );
		///
		///         statesDescr.PropertyPath = "State";
		///         grid.SortDescriptions.Add( statesDescr );
		///
		///         grid.Behaviors.Add( new SortingEditingInputBehavior() );
		///
		///         ColumnSummaryDescription descr = new ColumnSummaryDescription( "State" );
		///         descr.DisplayName = "State";
		///         descr.Operand = SummaryOperand.Custom;
		///         descr.CalculatorDisplayName = "State";
		///         descr.ProvideCalculator +=
		///             ( s, args ) =>
		///             {
		///                 StateCalculator calc = new StateCalculator();
		///                 args.Calculator = calc;
		///             };
		///
		///         descr.FormatText +=
		///             ( s, args ) =>
		///             {
		///                 args.FormattedText = string.Format( "{0}", ( (DataTemplate)converter.Convert( args.Value, null, null, null ) ).CreateContent() );
		///             };
		///
		///         List&lt;ColumnSummaryDescription&gt; summaries = new List&lt;ColumnSummaryDescription&gt;();
		///         summaries.Add( descr );
		///
		///         grid.Columns[ 6 ].SummaryDescriptions = summaries.ToArray();
		///         grid.Columns[ 6 ].CellTemplate = (DataTemplate)converter.Convert( converter, null, null, null );
		///         grid.Columns[ 6 ].CellEditingTemplate = new DataTemplate( typeof( StatesTemplate ) );
		///         </code><code language="vb" title="Custom summary text">
		///         Public Sub New()
		///             Dim converter As New LabeledTemplatesConverter()
		///
		///             Dim resignedTemplate As New DataTemplate( GetType( StarTemplate ) )
		///             converter.Templates.Add( "Resigned", resignedTemplate )
		///             converter.Templates.Add( "---", resignedTemplate )
		///
		///             Dim candidateTemplate As New DataTemplate( GetType( CheckTemplate ) )
		///             converter.Templates.Add( "Candidate", candidateTemplate )
		///             converter.Templates.Add( "---", candidateTemplate )
		///
		///             Dim activeTemplate As New DataTemplate( GetType( IndeterminateBulletTemplate ) )
		///             converter.Templates.Add( "Active", activeTemplate )
		///             converter.Templates.Add( "---", activeTemplate )
		///
		///             converter.DefaultTemplate = New DataTemplate( GetType( ClipboardTemplate ) )
		///
		///             Dim statesDescr As New ColumnSortDescription( "State" )
		///
		///             statesDescr.PropertyPath = "State"
		///             grid.SortDescriptions.Add( statesDescr )
		///
		///             grid.Behaviors.Add( New SortingEditingInputBehavior() )
		///
		///             Dim descr As New ColumnSummaryDescription( "State" )
		///             descr.DisplayName = "State"
		///             descr.Operand = SummaryOperand.Custom
		///             descr.CalculatorDisplayName = "State"
		///             AddHandler descr.ProvideCalculator,
		///             Function( s, args )
		///                 Dim calc As New StateCalculator()
		///                 args.Calculator = calc
		///             End Function
		///
		///             AddHandler descr.FormatText,
		///             Function( s, args )
		///                 args.FormattedText = String.Format( "{0}", DirectCast( converter.Convert( args.Value, Nothing, Nothing, Nothing ), DataTemplate ).CreateContent() )
		///             End Function
		///
		///             Dim summaries As New List( Of ColumnSummaryDescription )()
		///             summaries.Add( descr )
		///
		///             grid.Columns( 6 ).SummaryDescriptions = summaries.ToArray()
		///             grid.Columns( 6 ).CellTemplate = DirectCast( converter.Convert( converter, Nothing, Nothing, Nothing ), DataTemplate )
		///             grid.Columns( 6 ).CellEditingTemplate = New DataTemplate( GetType( StatesTemplate ) )
		///         End Sub
		///         </code>
		/// </example>
        public event FormatSummaryTextEventHandler FormatText
        {
            // Attaches to the core only when going from no handlers to one, so the core never
            // holds more than one forwarder.
            add
            {
                var oldValue = this._formatText;
                this._formatText += value;

                if (this._formatText != null && oldValue == null)
                {
                    this.Implementation.FormatText += new Impl.FormatSummaryTextEventHandler(this.OnFormatText);
                }
            }
            remove
            {
                // Detaches from the core once no handlers remain; the delegate built here equals
                // the one attached because target and method match.
                var oldValue = this._formatText;
                this._formatText -= value;

                if (this._formatText == null && oldValue != null)
                {
                    this.Implementation.FormatText -= new Impl.FormatSummaryTextEventHandler(this.OnFormatText);
                }
            }
        }
		#endregion // FormatTextEvent

		#region ProvideCalculatorEvent

		#region OnProvideCalculator

        /// <summary>
        /// The core and the public event use the same argument type, so the arguments pass through
        /// without conversion and a calculator set by a handler reaches the core.
        /// </summary>
        private void OnProvideCalculator(object sender, Infragistics.Core.Controls.DataSource.ProvideCalculatorEventArgs args)
        {
            this.OnProvideCalculator(args);
        }

		/// <summary>
		/// Called when <see cref="ProvideCalculator"/> event is raised.
		/// </summary>
		/// <param name="e">The <see cref="ProvideCalculatorEventArgs"/>
		/// instance containing the event data.</param>
		protected virtual void OnProvideCalculator(ProvideCalculatorEventArgs e)
        {
            // Copies the delegate first so a handler removed concurrently cannot cause a null
            // call.
            var eh = this._provideCalculator;

            if (eh != null)
            {
                eh(this, e);
            }
        }
		#endregion // OnProvideCalculator

		/// <summary>
		/// Occurs when the calculator for the column is requested.
		/// </summary>
		/// <example>
		///         <code language="cs" title="Custom summary calculator">
		///         using System.Collections;
		///         using Infragistics.Controls.Grid;
		///         using Infragistics.Core.Controls.DataSource;
		///
		///         public class StateCalculator : ISummaryCalculator
		///         {
		///             public string GetSummaryText( IEnumerable list, ColumnSummaryDescription description )
		///             {
		///                 string result = string.Empty;
		///                 System.Collections.Generic.Dictionary&lt;string,int&gt; stateHash = new System.Collections.Generic.Dictionary&lt;string,int&gt;();
		///                 foreach( CSharp31Entity entity in list )
		///                 {
		///                     string state = (string)entity.State;
		///                     if( stateHash.ContainsKey( state ) )
		///                     {
		///                         stateHash[ state ] = stateHash[ state ] + 1;
		///                     }
		///                     else
		///                     {
		///                         stateHash[ state ] = 1;
		///                     }
		///                 }
		///
		///                 foreach( string key in stateHash.Keys )
		///                 {
		///                     result = result + String.Format( "{0} - {1}\r\n", key, stateHash[ key ] );
		///                 }
		///
		///                 return result;
		///             }
		///         }
		///         </code><code language="vb" title="Custom summary calculator">
		///         Imports System.Collections.Generic
		///         Imports System.Linq
		///         Imports System.Text
		///         Imports System.Threading.Tasks
		///         Imports Infragistics.Controls.Grid
		///         Imports Infragistics.Core.Controls.DataSource
		///
		///         Namespace xfDataGridSample
		///             Public Class StateCalculator
		///                 Implements ISummaryCalculator
		///                 Public Function GetSummaryText( ByVal list As System.Collections.IEnumerable, ByVal description As ColumnSummaryDescription ) As String
		///                     Dim result As String = String.Empty
		///                     Dim stateHash As New System.Collections.Generic.Dictionary( Of String, Integer )()
		///                     For Each entity As CSharp31Entity In list
		///                         Dim state As String = DirectCast( entity.State, String )
		///                         If stateHash.ContainsKey( state ) Then
		///                             stateHash ( state ) = stateHash ( state ) + 1
		///                         Else
		///                             stateHash ( state ) = 1
		///                         End If
		///                     Next
		///
		///                     For Each key As String In stateHash.Keys
		///                         result = result & String.Format( "{0} - {1}" & vbCr & vbLf, key, stateHash ( key ) )
		///                     Next
		///
		///                     Return result
		///                 End Function
		///             End Class
		///         End Namespace
		///         </code>
		/// </example>
        public event ProvideCalculatorEventHandler ProvideCalculator
        {
            // Subscribes to the core at the first handler only; while none is attached the core
            // gets no calculator from this wrapper.
            add
            {
                var oldValue = this._provideCalculator;
                this._provideCalculator += value;

                if (this._provideCalculator != null && oldValue == null)
                {
                    this.Implementation.ProvideCalculator += new Infragistics.Core.Controls.DataSource.ProvideCalculatorEventHandler(this.OnProvideCalculator);
                }
            }
            remove
            {
                // Releases the core subscription at the last handler; removing a handler never
                // added leaves the list and subscription unchanged.
                var oldValue = this._provideCalculator;
                this._provideCalculator -= value;

                if (this._provideCalculator == null && oldValue != null)
                {
                    this.Implementation.ProvideCalculator -= new Infragistics.Core.Controls.DataSource.ProvideCalculatorEventHandler(this.OnProvideCalculator);
                }
            }
        }
		#endregion // ProvideCalculatorEvent

	}
}

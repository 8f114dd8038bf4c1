/*
 * Keeps a Xamarin.Forms date-time column and its native Android column in step by pushing format
 * changes from the Forms element to the native one, leaving all other handling to ColumnMediator.
 */
using System;
using Android.Content;
using Android.Runtime;
using Infragistics.Controls.Grids;

#region DateTimeColumnMediator

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal class DateTimeColumnMediator<TElement, TNative> :

		ColumnMediator<TElement, TNative>
            where TElement : DateTimeColumn
            where TNative : Infragistics.Controls.Grids.DateTimeColumn        
	{
		internal DateTimeColumnMediator(TNative native) : base(native)
		{
		}
		#region OnElementChanged
		
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

        #endregion OnElementChanged

        #region OnElementPropertyChanged
        
        /// <summary>
        /// Only DateTimeFormat and FormatString are copied here, before the base handling runs; any
        /// other name goes straight to the base class.
        /// </summary>
        internal override void OnElementPropertyChanged(System.String propertyName)
        {
			switch (propertyName)
			{			
case "DateTimeFormat": NativeElement.DateTimeFormat = this.XamarinFormElement.DateTimeFormat; break;
case "FormatString": NativeElement.FormatString = this.XamarinFormElement.FormatString; break;
}
            base.OnElementPropertyChanged(propertyName);
            
        }
        #endregion OnElementPropertyChanged

        #region OnNativePropertyChanged
        
        /// <summary>
        /// Native changes are not copied back to the Forms element at this level.
        /// </summary>
        internal override void OnNativePropertyChanged(System.String propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }
        #endregion OnNativePropertyChanged		
	}
}
#endregion // DateTimeColumnMediator

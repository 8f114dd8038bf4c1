#pragma warning disable 1591

namespace VeldeTra.Views.Controls {
    
    
    /// <summary>
    /// Class LiveGauges.
    /// </summary>
    public partial class LiveGauges : global::Xamarin.Forms.ContentView {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="LiveGauges" /> class.
        /// </summary>
        public LiveGauges() {
            this.BindingContext = App.AppViewModel;
            this.InitializeComponent();
        }
    }
}

#pragma warning restore 1591

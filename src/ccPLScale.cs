/*
 * Draws one weighing scale as a templated WPF control and reports clicks on it. Dependency
 * properties carry titles, numbers, values, door states and arrow flags. OnApplyTemplate binds six
 * of them in code onto ImageDrawing parts through converters from CustomControl.UserClass. PORL
 * feeds four of those bindings, so it can change both door images and the placement of two arrows.
 * A left click on the PART_Body grid raises ScaleClick with the current ScaleNo, so callers learn
 * which scale was picked by its number rather than by a control reference.
 */
#region Developer name space
using CustomControl.UserClass;
#endregion
#region Reference namespace
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
#endregion



namespace CustomControl
{
    /// <summary>
    /// Template parts looked up by name in OnApplyTemplate. These attributes only describe the
    /// parts for tools and styles, and WPF does not check them at run time. A style that omits a
    /// part or gives it another type is only found out by the lookups below.
    /// </summary>
    [TemplatePart(Name = "PART_Body", Type = typeof(System.Windows.Controls.Grid))]
    [TemplatePart(Name = "PART_TB", Type = typeof(System.Windows.Media.ImageDrawing))]
    [TemplatePart(Name = "PART_TMB", Type = typeof(System.Windows.Media.ImageDrawing))]
    [TemplatePart(Name = "PART_RS", Type = typeof(System.Windows.Media.ImageDrawing))]
    [TemplatePart(Name = "PART_TM", Type = typeof(System.Windows.Media.ImageDrawing))]
    [TemplatePart(Name = "PART_RDFMiddleScale", Type = typeof(System.Windows.Controls.RowDefinition))]
    [TemplatePart(Name = "PART_WS", Type = typeof(System.Windows.Media.ImageDrawing))]
    public class ccPLScale : Control
    {
        #region Constructor
        static ccPLScale()
        {
            // Makes WPF look up the style keyed by this type, so the control gets its template
            // without each user setting Style. Without it the default key stays Control's, and the
            // PART_ elements would not exist.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ccPLScale), new FrameworkPropertyMetadata(typeof(ccPLScale)));
        }
        #endregion
         #region Event
        /// <summary>
        /// Handler shape for ScaleClick; the int is the ScaleNo of the clicked control.
        /// </summary>
        public delegate void ScaleClickArgs(int ScaleNo);
        /// <summary>
        /// Raised from pBody_MouseLeftButtonDown. Subscribers receive only the number, so separate
        /// scales need separate ScaleNo values to be told apart.
        /// </summary>
        public event ScaleClickArgs ScaleClick;
        #endregion
         #region DependencyProperty
        /// <summary>
        /// All text properties are stored as strings, so number formatting is left to whoever sets
        /// them. Title and label properties default to empty strings, while SettingValue,
        /// WeighingValue, RecordedValue and RelayWeighingValue start at the text "0".
        /// </summary>
        public static readonly DependencyProperty TankTitleProperty = DependencyProperty.Register(
            "TankTitle",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata(""));

        public string TankTitle
        {
            get { return (string)GetValue(TankTitleProperty); }
            set { SetValue(TankTitleProperty, value); }
        }

        public static readonly DependencyProperty TankNoProperty = DependencyProperty.Register(
            "TankNo",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata(""));

        public string TankNo
        {
            get { return (string)GetValue(TankNoProperty); }
            set { SetValue(TankNoProperty, value); }
        }

        public static readonly DependencyProperty MaterialTitleProperty = DependencyProperty.Register(
            "MaterialTitle",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata(""));

        public string MaterialTitle
        {
            get { return (string)GetValue(MaterialTitleProperty); }
            set { SetValue(MaterialTitleProperty, value); }
        }

        public static readonly DependencyProperty MaterialNoProperty = DependencyProperty.Register(
            "MaterialNo",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata(""));

        public string MaterialNo
        {
            get { return (string)GetValue(MaterialNoProperty); }
            set { SetValue(MaterialNoProperty, value); }
        }

        public static readonly DependencyProperty StockTitleProperty = DependencyProperty.Register(
            "StockTitle",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata(""));

        public string StockTitle
        {
            get { return (string)GetValue(StockTitleProperty); }
            set { SetValue(StockTitleProperty, value); }
        }

        public static readonly DependencyProperty StockProperty = DependencyProperty.Register(
            "Stock",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata(""));

        public string Stock
        {
            get { return (string)GetValue(StockProperty); }
            set { SetValue(StockProperty, value); }
        }

        /// <summary>
        /// Number passed to ScaleClick; the default 0 is what subscribers receive if the host never
        /// assigns one.
        /// </summary>
        public static readonly DependencyProperty ScaleNoProperty = DependencyProperty.Register(
            "ScaleNo",
            typeof(int),
            typeof(ccPLScale),
            new UIPropertyMetadata(0));

        public int ScaleNo
        {
            get { return (int)GetValue(ScaleNoProperty); }
            set { SetValue(ScaleNoProperty, value); }
        }

        /// <summary>
        /// Typed as Visibility, which a template can bind to an element's Visibility without a
        /// converter; defaults to Visible.
        /// </summary>
        public static readonly DependencyProperty MiddleScaleProperty = DependencyProperty.Register(
            "MiddleScale",
            typeof(Visibility),
            typeof(ccPLScale),
            new UIPropertyMetadata(Visibility.Visible));

        public Visibility MiddleScale
        {
            get { return (Visibility)GetValue(MiddleScaleProperty); }
            set { SetValue(MiddleScaleProperty, value); }
        }

        /// <summary>
        /// Read together with PORL by the MultiBinding on PART_WS; a change to either property
        /// makes the converter produce a new image.
        /// </summary>
        public static readonly DependencyProperty WeighingStateProperty = DependencyProperty.Register(
            "WeighingState",
            typeof(bool),
            typeof(ccPLScale),
            new UIPropertyMetadata(false));

        public bool WeighingState
        {
            get { return (bool)GetValue(WeighingStateProperty); }
            set { SetValue(WeighingStateProperty, value); }
        }

        /// <summary>
        /// Paired with PORL in the same way for PART_RS.
        /// </summary>
        public static readonly DependencyProperty ReweighingStateProperty = DependencyProperty.Register(
            "ReweighingState",
            typeof(bool),
            typeof(ccPLScale),
            new UIPropertyMetadata(false));

        public bool ReweighingState
        {
            get { return (bool)GetValue(ReweighingStateProperty); }
            set { SetValue(ReweighingStateProperty, value); }
        }

        /// <summary>
        /// Defaults to true and feeds four bindings: both door MultiBindings and the Rect bindings
        /// of PART_TMB and PART_TM. Setting it once can therefore change both door images and move
        /// or resize two arrows together.
        /// </summary>
        public static readonly DependencyProperty PORLProperty = DependencyProperty.Register(
            "PORL",
            typeof(bool),
            typeof(ccPLScale),
            new UIPropertyMetadata(true));

        public bool PORL
        {
            get { return (bool)GetValue(PORLProperty); }
            set { SetValue(PORLProperty, value); }
        }

        /// <summary>
        /// Each ArrowTo flag drives the image of one arrow part (PART_TB, PART_TMB, PART_TM)
        /// through BoolConvertImage, with that part's own converter parameter.
        /// </summary>
        public static readonly DependencyProperty ArrowToBucketProperty = DependencyProperty.Register(
           "ArrowToBucket",
           typeof(bool),
           typeof(ccPLScale),
           new UIPropertyMetadata(false));

        public bool ArrowToBucket
        {
            get { return (bool)GetValue(ArrowToBucketProperty); }
            set { SetValue(ArrowToBucketProperty, value); }
        }

        public static readonly DependencyProperty ArrowToMiddleBucketProperty = DependencyProperty.Register(
           "ArrowToMiddleBucket",
           typeof(bool),
           typeof(ccPLScale),
           new UIPropertyMetadata(false));

        public bool ArrowToMiddleBucket
        {
            get { return (bool)GetValue(ArrowToMiddleBucketProperty); }
            set { SetValue(ArrowToMiddleBucketProperty, value); }
        }

        public static readonly DependencyProperty ArrowToMixerProperty = DependencyProperty.Register(
           "ArrowToMixer",
           typeof(bool),
           typeof(ccPLScale),
           new UIPropertyMetadata(false));

        public bool ArrowToMixer
        {
            get { return (bool)GetValue(ArrowToMixerProperty); }
            set { SetValue(ArrowToMixerProperty, value); }
        }

        public static readonly DependencyProperty MiddleScaleTableProperty = DependencyProperty.Register(
          "MiddleScaleTable",
          typeof(bool),
          typeof(ccPLScale),
          new UIPropertyMetadata(false));

        public bool MiddleScaleTable
        {
            get { return (bool)GetValue(MiddleScaleTableProperty); }
            set { SetValue(MiddleScaleTableProperty, value); }
        }

        public static readonly DependencyProperty LableWeighingProperty = DependencyProperty.Register(
            "LableWeighing",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata(""));

        public string LableWeighing
        {
            get { return (string)GetValue(LableWeighingProperty); }
            set { SetValue(LableWeighingProperty, value); }
        }

        public static readonly DependencyProperty LableSettingProperty = DependencyProperty.Register(
            "LableSetting",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata(""));

        public string LableSetting
        {
            get { return (string)GetValue(LableSettingProperty); }
            set { SetValue(LableSettingProperty, value); }
        }

        public static readonly DependencyProperty SettingValueProperty = DependencyProperty.Register(
            "SettingValue",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata("0"));

        public string SettingValue
        {
            get { return (string)GetValue(SettingValueProperty); }
            set { SetValue(SettingValueProperty, value); }
        }

        public static readonly DependencyProperty WeighingValueProperty = DependencyProperty.Register(
            "WeighingValue",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata("0"));

        public string WeighingValue
        {
            get { return (string)GetValue(WeighingValueProperty); }
            set { SetValue(WeighingValueProperty, value); }
        }

        public static readonly DependencyProperty LableRecordedProperty = DependencyProperty.Register(
        "LableRecorded",
        typeof(string),
        typeof(ccPLScale),
        new UIPropertyMetadata(""));

        public string LableRecorded
        {
            get { return (string)GetValue(LableRecordedProperty); }
            set { SetValue(LableRecordedProperty, value); }
        }

        public static readonly DependencyProperty RecordedValueProperty = DependencyProperty.Register(
            "RecordedValue",
            typeof(string),
            typeof(ccPLScale),
            new UIPropertyMetadata("0"));

        public string RecordedValue
        {
            get { return (string)GetValue(RecordedValueProperty); }
            set { SetValue(RecordedValueProperty, value); }
        }

        public static readonly DependencyProperty RelayWeighingValueProperty = DependencyProperty.Register(
           "RelayWeighingValue",
           typeof(string),
           typeof(ccPLScale),
           new UIPropertyMetadata("0"));

        public string RelayWeighingValue
        {
            get { return (string)GetValue(RelayWeighingValueProperty); }
            set { SetValue(RelayWeighingValueProperty, value); }
        }

        /// <summary>
        /// Starts Collapsed, the opposite default to MiddleScale.
        /// </summary>
        public static readonly DependencyProperty ShowRelayWeighingValueProperty = DependencyProperty.Register(
                     "ShowRelayWeighingValue",
                     typeof(Visibility),
                     typeof(ccPLScale),
                     new UIPropertyMetadata(Visibility.Collapsed));

        public Visibility ShowRelayWeighingValue
        {
            get { return (Visibility)GetValue(ShowRelayWeighingValueProperty); }
            set { SetValue(ShowRelayWeighingValueProperty, value); }
        }

        /// <summary>
        /// The cast makes the default a double. DependencyProperty.Register rejects a default whose
        /// type differs from the property type, so a bare 100 (an int) would throw when the type is
        /// initialised.
        /// </summary>
        public static readonly DependencyProperty SCWidthProperty = DependencyProperty.Register(
            "SCWidth",
            typeof(double),
            typeof(ccPLScale),
            new UIPropertyMetadata((double)100));

        public double SCWidth
        {
            get { return (double)GetValue(SCWidthProperty); }
            set { SetValue(SCWidthProperty, value); }
        }

        /// <summary>
        /// Default height 200, twice the default width; the cast is needed for the same reason as
        /// in SCWidth.
        /// </summary>
        public static readonly DependencyProperty SCHeightProperty = DependencyProperty.Register(
            "SCHeight",
            typeof(double),
            typeof(ccPLScale),
            new UIPropertyMetadata((double)200));

        public double SCHeight
        {
            get { return (double)GetValue(SCHeightProperty); }
            set { SetValue(SCHeightProperty, value); }
        }

        #endregion
        #region Template fields

        /// <summary>
        /// References to template parts, assigned in OnApplyTemplate. Each is null until a template
        /// has been applied, and it stays null if its lookup never runs or finds nothing.
        /// </summary>
        private ImageDrawing pWS;
        private ImageDrawing pTB;
        private ImageDrawing pTMB;
        private ImageDrawing pRS;
        private ImageDrawing pTM;
        private Grid pBody;
        #endregion
        #region Override methods
        /// <summary>
        /// Fetches each part and binds it in the order of the regions below, with the click hookup
        /// last. GetTemplateChild returns null for a missing part, and SetBinding throws on a null
        /// target; a part of another type fails the cast. Either exception lands in the empty catch
        /// and skips every later step. For example, a template without PART_TB leaves PART_TMB,
        /// PART_RS and PART_TM unbound and the click handler on PART_Body unattached.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            try
            {
                #region 称重机门
                pWS = (ImageDrawing)GetTemplateChild("PART_WS");

                // OneWay, so the converter is never asked to convert back. The converter receives
                // the values in the order they are added: WeighingState first, then PORL.
                MultiBinding bindWS = new MultiBinding { Mode = BindingMode.OneWay };
                // Source = this binds to this control's own properties, whatever the DataContext
                // is.
                Binding bWS = new Binding("WeighingState") { Source = this };
                Binding bWSPORL = new Binding("PORL") { Source = this };
                bindWS.Bindings.Add(bWS);
                bindWS.Bindings.Add(bWSPORL);
                bindWS.Converter = new BoolScaleConvertImage();
                // PART_RS uses the same converter class with "R" instead, so this parameter is the
                // only thing that tells the two door bindings apart.
                bindWS.ConverterParameter = "W";
                // BindingOperations is needed because ImageDrawing is not a FrameworkElement and
                // has no SetBinding method of its own.
                BindingOperations.SetBinding(pWS, ImageDrawing.ImageSourceProperty, bindWS);

                #endregion
                #region 中转小斗下料方向箭头
                pTB = (ImageDrawing)GetTemplateChild("PART_TB");

                // A single Binding, not a MultiBinding: this arrow's image depends only on
                // ArrowToBucket. Unlike the other two arrows, its Rect gets no binding here.
                Binding bindTB = new Binding("ArrowToBucket") { Source = this };
                bindTB.Converter = new BoolConvertImage();
                bindTB.ConverterParameter = "TB";
                BindingOperations.SetBinding(pTB, ImageDrawing.ImageSourceProperty, bindTB);
                #endregion

                #region 中转大斗下料方向箭头
                pTMB = (ImageDrawing)GetTemplateChild("PART_TMB");

                Binding bindTMB = new Binding("ArrowToMiddleBucket") { Source = this };
                bindTMB.Converter = new BoolConvertImage();
                bindTMB.ConverterParameter = "TMB";

                // A second binding on the same part targets Rect, the area the image is drawn
                // into. PORL sets the arrow's placement while ArrowToMiddleBucket sets its image,
                // and the two update independently.
                Binding bTMBPORL = new Binding("PORL") { Source = this };
                bTMBPORL.Converter = new BoolConvertRect();
                bTMBPORL.ConverterParameter = "PLTMB";

                BindingOperations.SetBinding(pTMB, ImageDrawing.ImageSourceProperty, bindTMB);
                BindingOperations.SetBinding(pTMB, ImageDrawing.RectProperty, bTMBPORL);
                #endregion

                #region 复称门
                pRS = (ImageDrawing)GetTemplateChild("PART_RS");

                MultiBinding bindRS = new MultiBinding { Mode = BindingMode.OneWay };
                Binding bRS = new Binding("ReweighingState") { Source = this };
                Binding bRSPORL = new Binding("PORL") { Source = this };
                bindRS.Bindings.Add(bRS);
                bindRS.Bindings.Add(bRSPORL);
                bindRS.Converter = new BoolScaleConvertImage();
                bindRS.ConverterParameter = "R";

                BindingOperations.SetBinding(pRS, ImageDrawing.ImageSourceProperty, bindRS);
                #endregion
                #region 搅拌机下料方向箭头

                pTM = (ImageDrawing)GetTemplateChild("PART_TM");

                Binding bindTM = new Binding("ArrowToMixer") { Source = this };
                bindTM.Converter = new BoolConvertImage();
                bindTM.ConverterParameter = "TM";

                // Same two-binding pattern as PART_TMB, using the parameters "TM" and "PLTM".
                Binding bTMPORL = new Binding("PORL") { Source = this };
                bTMPORL.Converter = new BoolConvertRect();
                bTMPORL.ConverterParameter = "PLTM";

                BindingOperations.SetBinding(pTM, ImageDrawing.ImageSourceProperty, bindTM);
                BindingOperations.SetBinding(pTM, ImageDrawing.RectProperty, bTMPORL);
                #endregion

                #region 包体
                pBody = (Grid)GetTemplateChild("PART_Body");

                // The null check keeps a template without PART_Body from throwing here; the
                // control then never raises ScaleClick.
                if (pBody != null)
                    pBody.MouseLeftButtonDown += new MouseButtonEventHandler(pBody_MouseLeftButtonDown);
                #endregion
            }
            catch
            { }
        }

        /// <summary>
        /// Only forwards to the base; the try block holds no statements, so resizing does nothing
        /// here beyond what Control already does.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            try
            {

            }
            catch
            { }
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Reads ScaleNo at click time, so a value changed after the template was applied is the
        /// one reported. The event is not marked handled, so it keeps routing to ancestors. The
        /// null check avoids invoking an event that has no subscribers.
        /// </summary>
        private void pBody_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ScaleClick != null)
                ScaleClick(this.ScaleNo);
        }
        #endregion
    }
}

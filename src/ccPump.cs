/*
 * Provides two templated pump controls. When its PART_Pump grid is left-clicked, ccPump raises
 * ccClick with its ClientHandle and IndexNo so the host can tell which pump was pressed.
 * ccPumpDiagram exposes three image properties, each defaulting to a bitmap from the project
 * resources. It binds them one-to-one, without converters, onto three ImageDrawing parts of its
 * template. Both controls find their parts in OnApplyTemplate and swallow any exception raised
 * there.
 */
#region Reference namespace
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
#endregion

#region Developer name space
using CustomControl.UserClass;
using CustomControl.Properties;
using System.Windows.Media.Imaging;
#endregion

namespace CustomControl
{
    #region 泵
    /// <summary>
    /// Pump control whose own code reads only ClientHandle and IndexNo, when it is clicked.
    /// </summary>
    [TemplatePart(Name = "PART_Pump", Type = typeof(Grid))]
    public class ccPump : Control
    {
        #region Constructor
        static ccPump()
        {
            // Points the default style lookup at this type, so the ccPump template and its
            // PART_Pump are applied.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ccPump), new FrameworkPropertyMetadata(typeof(ccPump)));
        }
        #endregion

        #region Event
        /// <summary>
        /// Carries both numbers, so one handler can serve many pumps and tell them apart by the
        /// pair.
        /// </summary>
        public delegate void OnClickEventArgs(int ClientHanle, int Index);
        public event OnClickEventArgs ccClick;
        #endregion
        #region DependencyProperty

        public static readonly DependencyProperty ClientHandleProperty = DependencyProperty.Register(
            "ClientHandle",
            typeof(int),
            typeof(ccPump),
            new UIPropertyMetadata(0));

        public int ClientHandle
        {
            get { return (int)GetValue(ClientHandleProperty); }
            set { SetValue(ClientHandleProperty, value); }
        }

        public static readonly DependencyProperty IndexNoProperty = DependencyProperty.Register(
            "IndexNo",
            typeof(int),
            typeof(ccPump),
            new UIPropertyMetadata(0));

        public int IndexNo
        {
            get { return (int)GetValue(IndexNoProperty); }
            set { SetValue(IndexNoProperty, value); }
        }

        public static readonly DependencyProperty AbsorbStateProperty = DependencyProperty.Register(
          "AbsorbState",
          typeof(bool),
          typeof(ccPump),
          new UIPropertyMetadata(false));

        public bool AbsorbState
        {
            get { return (bool)GetValue(AbsorbStateProperty); }
            set { SetValue(AbsorbStateProperty, value); }
        }

        public static readonly DependencyProperty PauseProperty = DependencyProperty.Register(
            "Pause",
            typeof(bool),
            typeof(ccPump),
            new UIPropertyMetadata(false));

        public bool Pause
        {
            get { return (bool)GetValue(PauseProperty); }
            set { SetValue(PauseProperty, value); }
        }

        /// <summary>
        /// Unlike ccPumpDiagram.SuctionState, which is an image, this SuctionState is an int
        /// starting at 0.
        /// </summary>
        public static readonly DependencyProperty SuctionStateProperty = DependencyProperty.Register(
            "SuctionState",
            typeof(int),
            typeof(ccPump),
            new UIPropertyMetadata(0));

        public int SuctionState
        {
            get { return (int)GetValue(SuctionStateProperty); }
            set { SetValue(SuctionStateProperty, value); }
        }

        /// <summary>
        /// The default image is built from the across resource once, when the type is initialised.
        /// That one object is the starting value for every ccPump.
        /// </summary>
        public static readonly DependencyProperty AcrossProperty = DependencyProperty.Register(
            "Across",
            typeof(BitmapSource),
            typeof(ccPump),
            new UIPropertyMetadata(BConverterB.BitmapToBitmapSource(Properties.Resources.across)));

        public BitmapSource Across
        {
            get { return (BitmapSource)GetValue(AcrossProperty); }
            set { SetValue(AcrossProperty, value); }
        }
        #endregion

        #region Template fields

        private Grid gPump;
        #endregion

        #region Override methods
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            try
            {
                // A missing PART_Pump gives null and is skipped by the check below. A part of
                // another type fails the cast and is swallowed by the catch, so clicks then go
                // unreported.
                gPump = (Grid)GetTemplateChild("PART_Pump");

                if (gPump != null)
                    gPump.MouseLeftButtonDown += new MouseButtonEventHandler(gPump_MouseLeftButtonDown);
            }
            catch
            { }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Reads both properties at click time; with no subscribers nothing happens.
        /// </summary>
        private void gPump_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ccClick != null)
                ccClick(ClientHandle, IndexNo);
        }
        #endregion
    }

    /// <summary>
    /// Diagram whose three images are changed by assigning BitmapSource values directly, rather
    /// than through flags and converters as in ccPLScale.
    /// </summary>
    [TemplatePart(Name = "PART_CoolPump", Type = typeof(ImageDrawing))]
    [TemplatePart(Name = "PART_Pause", Type = typeof(ImageDrawing))]
    [TemplatePart(Name = "PART_Suction", Type = typeof(ImageDrawing))]
    public class ccPumpDiagram : Control
    {
        #region Constructor
        static ccPumpDiagram()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ccPumpDiagram), new FrameworkPropertyMetadata(typeof(ccPumpDiagram)));
        }
        #endregion
         #region DependencyProperty

        /// <summary>
        /// Each default is created once from a resource bitmap at type initialisation and shared by
        /// all instances until a value is set.
        /// </summary>
        public static readonly DependencyProperty SuctionStateProperty = DependencyProperty.Register(
            "SuctionState",
            typeof(BitmapSource),
            typeof(ccPumpDiagram),
            new UIPropertyMetadata(BConverterB.BitmapToBitmapSource(Properties.Resources.SuctionStop)));

        public BitmapSource SuctionState
        {
            get { return (BitmapSource)GetValue(SuctionStateProperty); }
            set { SetValue(SuctionStateProperty, value); }
        }

        public static readonly DependencyProperty PauseProperty = DependencyProperty.Register(
            "Pause",
            typeof(BitmapSource),
            typeof(ccPumpDiagram),
            new UIPropertyMetadata(BConverterB.BitmapToBitmapSource(Properties.Resources.SuctionPause)));

        public BitmapSource Pause
        {
            get { return (BitmapSource)GetValue(PauseProperty); }
            set { SetValue(PauseProperty, value); }
        }

        public static readonly DependencyProperty CoolPumpProperty = DependencyProperty.Register(
            "CoolPump",
            typeof(BitmapSource),
            typeof(ccPumpDiagram),
            new UIPropertyMetadata(BConverterB.BitmapToBitmapSource(Properties.Resources.CoolPump)));

        public BitmapSource CoolPump
        {
            get { return (BitmapSource)GetValue(CoolPumpProperty); }
            set { SetValue(CoolPumpProperty, value); }
        }

        #endregion

        #region Template fields

        private ImageDrawing btnSuction;
        private ImageDrawing btnCoolPump;
        private ImageDrawing pPause;
        #endregion

        #region Override methods

        /// <summary>
        /// Binds each part in turn. The first missing part makes SetBinding throw on a null target,
        /// the empty catch absorbs it, and the bindings after it are never made. For example,
        /// without PART_Suction neither CoolPump nor Pause reaches the template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            try
            {
                btnSuction = (ImageDrawing)GetTemplateChild("PART_Suction");
                // Source = this ties the part to this control's property, so assigning a new
                // SuctionState image replaces the drawn one.
                BindingOperations.SetBinding(btnSuction, ImageDrawing.ImageSourceProperty,
                    new Binding("SuctionState") { Source = this });

                btnCoolPump = (ImageDrawing)GetTemplateChild("PART_CoolPump");
                BindingOperations.SetBinding(btnCoolPump, ImageDrawing.ImageSourceProperty,
                    new Binding("CoolPump") { Source = this });

                pPause = (ImageDrawing)GetTemplateChild("PART_Pause");
                BindingOperations.SetBinding(pPause, ImageDrawing.ImageSourceProperty,
                    new Binding("Pause") { Source = this });
            }
            catch
            { }
        }
        #endregion
    }
    #endregion
}

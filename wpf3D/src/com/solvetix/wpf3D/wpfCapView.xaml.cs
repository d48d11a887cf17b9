using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using HelixToolkit.Wpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Threading;

namespace com.solvetix.wpf3D
{
    /// <summary>
    /// Interaction logic for wpfCapView.xaml
    /// </summary>
    public partial class wpfCapView : Window
    {
        /// <summary>
        /// Read once in the constructor, so the count shown after loading is the list size at
        /// construction time.
        /// </summary>
        private int totalCount;
        /// <summary>
        /// Holds one PipeVisual3D per member. CreatePipe and TestPipe clear and refill this same
        /// instance, so once it is in HV3D the new pipes appear without re-adding it.
        /// </summary>
        private MeshGeometryVisual3D capStructure1 { get; set; }
        private MeshGeometryVisual3D capStructure2 { get; set; }
        DispatcherTimer myDispatcherTimer = new DispatcherTimer();
        private List<PipeVisual3D> hList = new List<PipeVisual3D>();

        public wpfCapView()
        {
            InitializeComponent();
            capStructure1 = new MeshGeometryVisual3D();
            capStructure2 = new MeshGeometryVisual3D();
            totalCount = DbGenericMember.List.Count;
        }
        /// <summary>
        /// Hit-tests the topmost visual under the point and returns it only when it is a
        /// ModelVisual3D, otherwise null.
        /// </summary>
        private ModelVisual3D GetHitResult(Point location)
        {
            HitTestResult res = VisualTreeHelper.HitTest(HV3D, location);
            if (res != null && res.VisualHit is ModelVisual3D)
            {
                ModelVisual3D v3d = (ModelVisual3D)res.VisualHit;
                return v3d;
            }
            else return null;
        }

        private void HV3D_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Point p2 = e.GetPosition(HV3D);
            ModelVisual3D v3d = GetHitResult(p2);

            if (v3d == null)
            {
                return;
            }
            else MessageBox.Show("Mouse Up!");

        }

        /// <summary>
        /// Shows the attached name of the hit visual, or nothing when empty space is clicked.
        /// </summary>
        private void HV3D_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Point p2 = e.GetPosition(HV3D);
            ModelVisual3D v3d = GetHitResult(p2);
            string s;
            if (v3d == null)
            {
                return;
            }
            else
            {
                s = "";
                // Compares the exact runtime type name. Any other visual, such as a
                // MeshGeometryVisual3D container, leaves s as "" and shows an empty message.
                switch (v3d.GetType().ToString())
                {
                    case "HelixToolkit.Wpf.LinesVisual3D":
                    case "HelixToolkit.Wpf.PipeVisual3D":
                            s = v3d == null ? null : AttachedProperties.GetName(v3d)?.ToString();
                        break;
                    default:
                        break;
                }
                MessageBox.Show(s);
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public void createMesh3d()
        {
            Create3DPipe();
        }
        /// <summary>
        /// Appends a red pipe of diameter 1 per member to capStructure1 without clearing it first.
        /// The Contains check keeps the container from being added to HV3D twice.
        /// </summary>
        private void Create3DPipe()
        {
            MeshGeometryVisual3D m3 = new MeshGeometryVisual3D();
            foreach (DrGenericMember obj in DbGenericMember.List.GetValueList())
            {
                PipeVisual3D r = new PipeVisual3D();
                r.Point1 = Double2Point(obj.EndILocation());
                r.Point2 = Double2Point(obj.EndJLocation());
                r.Fill = new SolidColorBrush(Colors.Red);
                r.Diameter = 1;
                capStructure1.Children.Add(r);
            }
            if (!HV3D.Children.Contains(capStructure1))
                HV3D.Children.Add(capStructure1);
        }
        /// <summary>
        /// Copies X, Y and Z across unchanged.
        /// </summary>
        private Point3D Double2Point(Double3D pt)
        {
            return new Point3D { X = pt.X, Y = pt.Y, Z = pt.Z };
        }

        /// <summary>
        /// Clears and refills capStructure1 with blue pipes but does not attach it to HV3D, so the
        /// result is visible only if the container is already there.
        /// </summary>
        private void CreatePipe()
        {
            capStructure1.Children.Clear();
            MeshGeometryVisual3D m3 = new MeshGeometryVisual3D();
            foreach (DrGenericMember obj in DbGenericMember.List.GetValueList())
            {
                PipeVisual3D r = new PipeVisual3D();
                r.Point1 = Double2Point(obj.EndILocation());
                r.Point2 = Double2Point(obj.EndJLocation());
                r.Fill = new SolidColorBrush(Colors.Blue);
                r.Diameter = 1;
                capStructure1.Children.Add(r);
            }
        }

        /// <summary>
        /// Rebuilds every pipe from the amplified end locations. Each_Tick calls this right after
        /// DbScreen.SetDisplayParameters(i).
        /// </summary>
        private void TestPipe()
        {
            capStructure1.Children.Clear();
            MeshGeometryVisual3D m3 = new MeshGeometryVisual3D();
            foreach (DrGenericMember obj in DbGenericMember.List.GetValueList())
            {
                PipeVisual3D r = new PipeVisual3D();
                r.Point1 = Double2Point(obj.EndILocationAmplified0());
                r.Point2 = Double2Point(obj.EndJLocationAmplified0());
                r.Fill = new SolidColorBrush(Colors.Blue);
                r.Diameter = 1;
                capStructure1.Children.Add(r);
            }
        }

        /// <summary>
        /// Draws one two-point line per member into capStructure2, then adds capStructure2 to HV3D
        /// with no Contains check.
        /// </summary>
        private void Create3DLine()
        {
            MeshGeometryVisual3D mesh_Pipe = new MeshGeometryVisual3D();
            mesh_Pipe.Children.Clear();
            foreach (DrGenericMember obj in DbGenericMember.List.GetValueList())
            {
                LinesVisual3D r = new LinesVisual3D();
                var p0 = new Point3DCollection();
                var i = new Point3D();
                var j = new Point3D();
                i = Double2Point(obj.EndILocationAmplified0());
                j = Double2Point(obj.EndJLocationAmplified0());
                p0.Add(i);
                p0.Add(j);
                r.Points = p0;
                capStructure2.Children.Add(r);

            }
            HV3D.Children.Add(capStructure2);
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Load-step counter shared by Each_Tick for both SetDisplayParameters and the label.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Sets up the timer interval and the tick handler.
        /// </summary>
        public void StartTimer(object o, RoutedEventArgs sender)
        {
            // A 10 ms interval gives up to about 100 ticks per second, each of which rebuilds
            // every pipe.
            myDispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 10); //days, hours, minutes, seconds, milliseconds
            // Start_Timer only starts the timer, so ticks do nothing until this line has attached
            // Each_Tick.
            myDispatcherTimer.Tick += Each_Tick;
        }

        /// <summary>
        /// Event is used while the timer runs, to actually update the frame.
        /// </summary>
        public void Each_Tick(object o, EventArgs sender)
        {
            bool b = DbScreen.SetDisplayParameters(i);
            TestPipe();
            // Post-increment shows the step just applied: the first tick passes 0 and shows "Load
            // Step: 0", and the next tick uses 1.
            loadStep.Text = "Load Step: " + (i++).ToString();
        }

        /// <summary>
        /// Removes the pipe container from the viewport but keeps its children.
        /// </summary>
        private void Pipe_Click(object sender, RoutedEventArgs e)
        {
            if (HV3D.Children.Contains(capStructure1))
            {
                HV3D.Children.Remove(capStructure1);
            }
        }

        /// <summary>
        /// This method stops the timer.
        /// </summary>
        private void Stop_Timer(object sender, RoutedEventArgs e)
        {
            myDispatcherTimer.Stop();
        }

        /// <summary>
        /// This method starts the timer.
        /// </summary>
        private void Start_Timer(object sender, RoutedEventArgs e)
        {
            myDispatcherTimer.Start();
        }

        private void Line_Click(object sender, RoutedEventArgs e)
        {
        }


        /// <summary>
        /// Closes the window only when the user answers Yes.
        /// </summary>
        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Do you want to EXIT the program?",
                                                      "Confirmation",
                                                      MessageBoxButton.YesNo);

            if (result == MessageBoxResult.Yes)
            {
                Close();
            }
        }

        private void HV3D_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void HV3D_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// DoWork is empty, so the worker completes almost at once. Create3DPipe runs on the UI
        /// thread immediately after the worker starts.
        /// </summary>
        private void wpf3D_Loaded(object sender, RoutedEventArgs e)
        {
            var worker = new BackgroundWorker();

            // This happens when the background operation has completed.
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;

            // Start the background operation
            worker.DoWork += worker_DoWork;
            worker.RunWorkerAsync();
            Create3DPipe();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread it was started from, so the controls can
        /// be updated directly here.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            membersTotal.Text = "Total member:\r\n\t" + totalCount.ToString();
            showStatus.Visibility = Visibility.Collapsed;
            OnPropertyChanged("capStructure1");
        }
    }
}

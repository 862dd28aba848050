/*
 * Totals event-classification statistics over the wells selected in the analyze table, and keeps
 * the application to one running instance. SelectedRegion reads each selected well's own
 * thresholds and gates from MainForm and passes them to
 * SignalProcessing.CalculatePositiveAndNegativePoints. It then folds the results into public
 * fields that the caller reads once the call returns. SingleInstance pairs a named mutex with an
 * IPC remoting channel. The first process publishes an IpcObject wired to
 * MainForm.SecondInstanceStarted, and a later process connects to it and passes its command-line
 * arguments across.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using ZedGraph;
using System.Runtime.InteropServices;
using System.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Collections;
using System.Security.Principal;


namespace ZenraBex
{
    /// <summary>
    /// Accumulator for one region query. The count fields grow with each call, but the mean,
    /// deviation and amplitude fields are replaced rather than summed.
    /// </summary>
    public class SelectedRegion
    {
        public double MouseXValueDown = 0;
        public double MouseXValueUp = 0;
        public double MouseYValueDown = 0;
        public double MouseYValueUp = 0;
        public int WidthRejectValues = 0;
        public int QualityRejectValues = 0;
        public int MinAmplitudeRejectValues = 0;
        public int VerticalStreakRejectValues = 0;
        public int FAMPositiveValues = 0;
        public int FAMNegativeValues = 0;
        public int VICPositiveValues = 0;
        public int VICNegativeValues = 0;
        public int PosPosValues = 0;
        public int PosNegValues = 0;
        public int NegPosValues = 0;
        public int NegNegValues = 0;
        public double FAMMeanValues = 0;
        public double FAMStdDevValues = 0;
        public double FAMMeanAmplitudeValues = 0;
        public double VICMeanValues = 0;
        public double VICStdDevValues = 0;
        public double VICMeanAmplitudeValues = 0;
        public int AcceptedEventsValues = 0;

        public SelectedRegion()
        {

        }

        /// <summary>
        /// Runs two passes over the selected wells. The first pass only checks whether all wells
        /// share one threshold per channel. The second pass classifies each well's events and adds
        /// the results into the fields. The FAMThreshold and VICThreshold arguments are overwritten
        /// by each well's own thresholds before use. The xMin to yMax bounds are passed on only
        /// when UseAllPoints is false.
        /// </summary>
        public void CalculatePositivesAndNegatives(MainForm mainForm,
            double FAMThreshold, double VICThreshold, double xMin, double xMax, double yMin, double yMax,
            out bool AllFAMThresholdsMatch, out bool AllVICThresholdsMatch, bool UseAllPoints=false)
        {
            int i = 0;
            int Index = 0;
            QSMiniWellInfoCtrl qs = null;
            // With zero selected wells both loops are skipped. Both match flags stay true and only
            // AcceptedEventsValues changes, being set to 0.
            int NumberOfSelectedWells = mainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count;
            int AcceptedEvents = 0;
            int WidthRejectCount = 0;
            int QualityRejectCount = 0;
            int MinAmp_RejectEvent_1Count = 0;
            int VerticalStreakRejectCount= 0;
            int FAMPositiveCount = 0;
            int FAMNegativeCount = 0;
            int VICPositiveCount = 0;
            int VICNegativeCount = 0;
            int PosPos = 0;
            int PosNeg = 0;
            int NegPos = 0;
            int NegNeg = 0;
            double MeanFAM = 0;
            double StdevFAM = 0;
            double MeanAmplitudeFAM = 0;
            double MeanVIC = 0;
            double StdevVIC = 0;
            double MeanAmplitudeVIC = 0;
            // Both flags start true and can only be cleared, so one mismatching well is enough to
            // make a flag false.
            AllFAMThresholdsMatch = true;
            AllVICThresholdsMatch = true;
            double FirstWellFAMThreshold = 0;
            double FirstWellVICThreshold = 0;
            // Callers reset the other counts before each call; the accepted total restarts here.
            AcceptedEventsValues = 0;

            for (i = 0; i < NumberOfSelectedWells; i++)
            {
                qs = mainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                // The first well sets the reference thresholds and the later wells are compared
                // with exact double inequality. For example, FAM thresholds of 1500, 1500 and 1600
                // leave AllFAMThresholdsMatch false, while a VIC threshold of 900 on every well
                // leaves AllVICThresholdsMatch true.
                if (i == 0)
                {
                    FirstWellFAMThreshold = qs.w.CurrentThreshold(0);
                    FirstWellVICThreshold = qs.w.CurrentThreshold(1);
                }
                else
                {
                    if (FirstWellFAMThreshold != qs.w.CurrentThreshold(0))
                    {
                        AllFAMThresholdsMatch = false;
                    }
                    if (FirstWellVICThreshold != qs.w.CurrentThreshold(1))
                    {
                        AllVICThresholdsMatch = false;
                    }
                }
            }
            

            for (i = 0; i < NumberOfSelectedWells; i++)
            {
                qs = mainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                // Argument 0 is read as the FAM threshold and argument 1 as the VIC threshold,
                // matching the gate arrays indexed [0] and [1] below.
                FAMThreshold = qs.w.CurrentThreshold(0);
                VICThreshold = qs.w.CurrentThreshold(1);
                // The well's fixed label is turned into the index used for all three per-well
                // analysis arrays on MainForm.
                Index = Well.ConvertToInt(qs.w.FixedLabel);
                // Wells that lack peak data or gating flags are skipped and add nothing to any
                // field. The cluster-call entry is not checked here.
                if (mainForm.AnalyzedPeakDataSet[Index] != null && mainForm.AnalyzedEventGatingFlagsSet[Index] != null)
                {
                    // Both branches pass the same well settings. The false branch also passes the
                    // selected x and y bounds, so the counts cover only that region. The true
                    // branch calls the overload without bounds and discards more outputs.
                    if (UseAllPoints==false)
                    {
                        SignalProcessing.CalculatePositiveAndNegativePoints(
                            mainForm.AnalyzedPeakDataSet[Index],
                            mainForm.AnalyzedEventGatingFlagsSet[Index],
                            mainForm.AnalyzedEventClusterCallsSet[Index],
                            qs.w.UseClusterAlgorithm,
                            qs.w.UseManualSetting,
                            qs.w.ExperimentType,
                            FAMThreshold,
                            qs.w.MinWidthGate[0],
                            qs.w.MaxWidthGate[0],
                            qs.w.MinQualityGate[0],
                            VICThreshold,
                            qs.w.MinWidthGate[1],
                            qs.w.MaxWidthGate[1],
                            qs.w.MinQualityGate[1],
                            xMin,
                            xMax,
                            yMin,
                            yMax,
                            qs.w.ProductionGatingMask,
                            out AcceptedEvents,
                            out WidthRejectCount,
                            out QualityRejectCount,
                            out MinAmp_RejectEvent_1Count,
                            out VerticalStreakRejectCount,
                            out FAMPositiveCount,
                            out FAMNegativeCount,
                            out VICPositiveCount,
                            out VICNegativeCount,
                            out PosPos,
                            out PosNeg,
                            out NegPos,
                            out NegNeg,
                            out _,
                            out MeanFAM,
                            out StdevFAM,
                            out MeanVIC,
                            out StdevVIC,
                            out MeanAmplitudeFAM,
                            out MeanAmplitudeVIC,
                            out _, out _, out _, out _, out _, out _, out _, out _, out _, out _
                        );
                    }
                    else
                    {
                        SignalProcessing.CalculatePositiveAndNegativePoints(
                            mainForm.AnalyzedPeakDataSet[Index],
                            mainForm.AnalyzedEventGatingFlagsSet[Index],
                            mainForm.AnalyzedEventClusterCallsSet[Index],
                            qs.w.UseClusterAlgorithm,
                            qs.w.UseManualSetting,
                            qs.w.ExperimentType,
                            FAMThreshold,
                            qs.w.MinWidthGate[0],
                            qs.w.MaxWidthGate[0],
                            qs.w.MinQualityGate[0],
                            VICThreshold,
                            qs.w.MinWidthGate[1],
                            qs.w.MaxWidthGate[1],
                            qs.w.MinQualityGate[1],
                            qs.w.ProductionGatingMask,
                            out AcceptedEvents,
                            out WidthRejectCount,
                            out QualityRejectCount,
                            out MinAmp_RejectEvent_1Count,
                            out VerticalStreakRejectCount,
                            out FAMPositiveCount,
                            out FAMNegativeCount,
                            out VICPositiveCount,
                            out VICNegativeCount,
                            out PosPos,
                            out PosNeg,
                            out NegPos,
                            out NegNeg,
                            out _,
                            out MeanFAM,
                            out StdevFAM,
                            out MeanVIC,
                            out StdevVIC,
                            out MeanAmplitudeFAM,
                            out MeanAmplitudeVIC,
                            out _, out _, out _, out _,
                            out _, out _, out _, out _, out _, out _, out _, out _, out _, out _
                        );
                    }
                    // Counts are summed across wells and across calls. For example, two wells with
                    // 120 and 80 FAM positives add 200 to FAMPositiveValues.
                    WidthRejectValues += WidthRejectCount;
                    QualityRejectValues += QualityRejectCount;
                    MinAmplitudeRejectValues += MinAmp_RejectEvent_1Count;
                    VerticalStreakRejectValues += VerticalStreakRejectCount;
                    FAMPositiveValues += FAMPositiveCount;
                    FAMNegativeValues += FAMNegativeCount;
                    VICPositiveValues += VICPositiveCount;
                    VICNegativeValues += VICNegativeCount;
                    PosPosValues += PosPos;
                    PosNegValues += PosNeg;
                    NegPosValues += NegPos;
                    NegNegValues += NegNeg;
                    // These statistics are not averaged across wells. A zero result is treated as
                    // no value and leaves the earlier figure in place, so the last well with a
                    // nonzero result wins. Each value passes through float before it is stored as
                    // double, so some precision is lost.
                    if (MeanFAM != 0)
                    {
                        FAMMeanValues = (float)MeanFAM;
                    }
                    if (StdevFAM != 0)
                    {
                        FAMStdDevValues = (float)StdevFAM;
                    }
                    if (MeanAmplitudeFAM != 0)
                    {
                        FAMMeanAmplitudeValues = (float)MeanAmplitudeFAM;
                    }
                    if (MeanVIC != 0)
                    {
                        VICMeanValues = (float)MeanVIC;
                    }
                    if (StdevVIC != 0)
                    {
                        VICStdDevValues = (float)StdevVIC;
                    }
                    if (MeanAmplitudeVIC != 0)
                    {
                        VICMeanAmplitudeValues = (float)MeanAmplitudeVIC;
                    }
                    // Holds the accepted count totalled over the processed wells.
                    AcceptedEventsValues += AcceptedEvents;
                }
            }
        }
    }

    /// <summary>
    /// Decides at construction whether this process is the first instance and sets First to match.
    /// It either hosts the shared IpcObject or forwards args to the instance that does.
    /// </summary>
    public class SingleInstance
    {
        public SingleInstance(MainForm form, string[] args, string currentMutexName)
        {
            // Any exception in the setup is swallowed. If it happens before First is assigned,
            // First keeps its default of false.
            try
            {
                string mutexName = currentMutexName;
                string remoteServiceName = "ZenraBexSingleInstanceProxy";
                // The mutex name doubles as the IPC port name, so the server channel and this
                // client URL refer to the same endpoint.
                string remoteServiceUrl = "ipc://" + mutexName + "/" + remoteServiceName;
                // A mutex already held by Program is reused, and this process is taken to be the
                // first instance without creating a new mutex.
                if (Program.ApplicationMutex != null)
                {
                    MainForm.MainFormMutex = Program.ApplicationMutex;
                    First = true;
                }
                else
                {
                    // The mutex is requested as initially owned. First comes back true only when
                    // this call created the named mutex.
                    MainForm.MainFormMutex = new Mutex(true, mutexName, out First);
                }
                if (First)
                {
                    IDictionary channelProperties = new Hashtable();
                    channelProperties["portName"] = mutexName;
                    // Connections are limited to the account running this process, and the port
                    // cannot be shared with another listener.
                    channelProperties["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;
                    channelProperties["exclusiveAddressUse"] = true;
                    BinaryServerFormatterSinkProvider serverSinkProvider = new BinaryServerFormatterSinkProvider();
                    // Low filtering limits which types the server will deserialize; a string array
                    // of arguments is enough for SignalNewInstance.
                    serverSinkProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;
                    IpcChannel = new IpcServerChannel(channelProperties, serverSinkProvider);
                    ChannelServices.RegisterChannel(IpcChannel, false);
                    // After the well-known type is registered, Marshal publishes this specific
                    // instance under the same name. This ensures clients reach the object that
                    // carries the form's handler.
                    RemotingConfiguration.RegisterWellKnownServiceType(
                         typeof(IpcObject), remoteServiceName,
                         WellKnownObjectMode.Singleton);
                    IpcObject newObj = new IpcObject(
                         form.SecondInstanceStarted);
                    System.Runtime.Remoting.RemotingServices.Marshal(
                        (MarshalByRefObject)newObj, remoteServiceName);
                }
                else   // Another instance of this app is already running
                {
                    // The client channel has no port of its own; it only makes outgoing calls to
                    // the first instance's URL.
                    IpcChannel = new IpcClientChannel();
                    ChannelServices.RegisterChannel(IpcChannel, false);
                    IpcObject otherInstance =
                        Activator.GetObject(typeof(IpcObject), remoteServiceUrl)
                        as IpcObject;
                    // This call runs the first process's SecondInstanceStarted with this process's
                    // arguments. It returns nothing, so the caller must use First to decide
                    // whether to continue starting up.
                    otherInstance.SignalNewInstance(args);
                }
            }
            catch 
            {
            }
        }


        /// <summary>
        /// Holds the registered server or client channel for the lifetime of this object.
        /// </summary>
        private System.Runtime.Remoting.Channels.IChannel IpcChannel;
        /// <summary>
        /// True when this process owns the instance mutex and hosts the remoting object.
        /// </summary>
        public bool First;


    }


    /// <summary>
    /// Signature shared by IpcObject's event and the form method that receives arguments from later
    /// launches.
    /// </summary>
    public delegate void NewInstanceHandler(string[] args);

    /// <summary>
    /// Remotable object whose only job is to pass a string array to the handler given at
    /// construction.
    /// </summary>
    public class IpcObject : MarshalByRefObject
    {
        public IpcObject(NewInstanceHandler handler)
        {
            NewInstance += handler;
        }

        /// <summary>
        /// The event holds only the constructor's handler. If that handler was null, the event is
        /// null and this call throws.
        /// </summary>
        public void SignalNewInstance(string[] args)
        {
            NewInstance(args);
        }

        private event NewInstanceHandler NewInstance;

        /// <summary>
        /// Because the lease never expires, the published singleton stays reachable for as long as
        /// the first process runs, however long the gap between launches.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // Returning null designates an infinite non-expiring lease. 
            return null;
        }
    }
}

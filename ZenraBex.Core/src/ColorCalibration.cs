/*
 * Derives a two-dye colour compensation matrix from calibration droplet amplitudes. Input arrives
 * in one of two forms. The first is four per-well summaries indexed by dye channel and Hi/Lo
 * concentration. The second is one well's raw peaks: these are gated, converted to polar form,
 * split into two channels by an Otsu threshold on angle and into two levels by an Otsu threshold
 * on radius, then reduced to per-cluster means and standard deviations. Both routes end in the
 * private GetMatrix, which checks the clusters against acceptance criteria, inverts the measured
 * crosstalk, scales it, writes the gains and a text report, and returns the scaled result.
 * Single-well clustering also stores its thresholds and clusters in Info, which stays null until
 * that happens.
 */
namespace ZenraBex
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	using QLShared;
	using ZenraBex.MaNet;


	/// <summary>
	/// Index 0 of the dye set and of the calibration properties is the first channel and index 1
	/// the second; the methods here read both indices, so each needs at least two entries.
	/// </summary>
	public class ColorCalibration
	{
		/// <summary>
		/// C1/C2 select the channel and Hi/Lo the concentration when indexing _label; Hi is 0, so
		/// the high cluster comes first in each pair.
		/// </summary>
		const int C1 = 0;
		const int C2 = 1;
		const int Hi = 0;
		const int Lo = 1;

		DyeSet _dyeSet;
		/// <summary>
		/// Report labels indexed [channel, concentration], each made of the dye name followed by
		/// "HI" or "LO".
		/// </summary>
		string[,] _label;
		DyeCalibrationProperties[] _dyeCalibrationProperties;

		/// <summary>
		/// Snapshot of one single-well clustering: the angle threshold in radians, each channel's
		/// radius threshold, and a 2×2 array of cluster points in Cartesian form indexed [channel,
		/// level], exposed through getters only.
		/// </summary>
		public class ClusteringInfo
		{
			double _θ;
			double _r1;
			double _r2;
			IEnumerable<Cartesian2DPoint>[,] _clusters;

			public ClusteringInfo( double θ, double r1, double r2,IEnumerable<Cartesian2DPoint>[,] clusters)
			{
				_θ = θ;
				_r1 = r1;
				_r2 = r2;
				_clusters = clusters;
			}

			public double θ { get { return _θ; } }
			public double R1 { get { return _r1; } }
			public double R2 { get { return _r2; } }

			public IEnumerable<Cartesian2DPoint>[,] Clusters {get {return _clusters;}}
		}
		/// <summary>
		/// Set only by GetSingleWellCalibrationClusters; each call replaces the previous value.
		/// </summary>
		private ClusteringInfo _clusteringInfo;
		public ClusteringInfo Info {  get { return _clusteringInfo; } }


		/// <summary>
		/// dyeSet must hold at least two dyes, because the labels below read Dyes[0] and Dyes[1].
		/// </summary>
		public ColorCalibration( DyeSet dyeSet, DyeCalibrationProperties[] dyeCalibrationProperties )
		{
			_dyeSet = dyeSet;
			_dyeCalibrationProperties = dyeCalibrationProperties;

			_label = new string[ 2, 2 ];
			_label[ C1, Hi ] = _dyeSet.Dyes[ C1 ].Name + "HI";
			_label[ C1, Lo ] = _dyeSet.Dyes[ C1 ].Name + "LO";
			_label[ C2, Hi ] = _dyeSet.Dyes[ C2 ].Name + "HI";
			_label[ C2, Lo ] = _dyeSet.Dyes[ C2 ].Name + "LO";
		}

		public enum InstrumentIndex
		{
			QX100 = 0,
			QX200 = 1,
			QX150 = 2,
			QX201 = 3,
			QX150L = 4,
			QX201L = 5,
		}

		/// <summary>
		/// HILOStrings supplies the suffix in amplitude messages, indexed by concentration.
		/// </summary>
		private static string[] HILOStrings = new[] { "HI", "LO" };
		private static string[] HiLoStrings = new[] { "Hi", "Lo" };

		/// <summary>
		/// Picks the split of a sorted (value, count) histogram that maximises the between-class
		/// variance w1·w2·(mean1−mean2)². Each pass moves one entry from the upper group to the
		/// lower one, so the candidate split lies just after that entry. Example:
		/// (1,2),(2,2),(9,2),(10,2) gives variances 6.75, 16 and 9.1875 at the first three splits,
		/// so idx is 1 and the result is (2+9)/2 = 5.5.
		/// </summary>
		private static double GetOtsuThreshold( IOrderedEnumerable<Tuple<double,int>> data )
		{
		            int n  = data.Sum( e => e.Item2 );			// total elements.
		            double dTotal = data.Sum( e => e.Item2 * e.Item1 );	// weighted total of histogram
		            double n1  = 0, n2 = n;							// n1 and n2 are counts of elements in group  and group2
		            double dSum = 0, dSum2 = dTotal;					// sums of the two groups

		            // Stays NaN for empty input or a single distinct value, since no split then
		            // scores above zero.
		            double fThreshold = double.NaN;
		            double fVariance12 = 0.0f;

		            var dataArray = data.ToArray();

					int index = 0;
					int idx = 0;
		            foreach( var e in data ) 
					{
						n2 -= e.Item2;
						n1 += e.Item2;
						dSum2 -= e.Item2 * e.Item1;
						dSum += e.Item2 * e.Item1;
						
						double w1 = (n1 / n);
						double w2 = (n2 / n);
		                // At the last entry n2 is zero, so mean2 is 0/0 = NaN and the comparison
		                // below is false; the final entry can never become the split.
		                double mean2 = dSum2/n2;
		                double mean1 = dSum/n1;

						double fVariance12c = w1 * w2 * ( mean1 - mean2 ) * ( mean1 - mean2 );
						if ( fVariance12c > fVariance12 ) {
							fVariance12 = fVariance12c;
							idx = index;

							// cache it
		                    fThreshold = e.Item1;
		                }
						index++;
		            }
					// Replaces the cached entry value with the midpoint between the winning entry
					// and the next one, so the threshold falls inside the gap.
					if ( idx < dataArray.Length-1 ) {
		                fThreshold = ( dataArray[idx].Item1 + dataArray[idx+1].Item1 ) / 2;
					}
		      
		            return fThreshold;
		 
		}
		
		/// <summary>
		/// Returns the geometric mean of hi and lo by averaging their logarithms. The base cancels
		/// out: hi 100 and lo 1 give 10 for any base. Both inputs must be positive for a finite
		/// result.
		/// </summary>
		double GetMidPoint(double hi, double lo, double newBase)
		{
			double logHi = Math.Log( hi, newBase );
			double logLo = Math.Log( lo, newBase );
			double logMid = ( logHi + logLo ) / 2;

			return Math.Pow( newBase, logMid );
		}

		/// <summary>
		/// Keeps only events whose flag is zero in both eventGatingFlags[0] and [1], and pairs each
		/// with a polar point built from Amplitude1 and Amplitude0 in that argument order. Both
		/// flag arrays must be at least as long as events.
		/// </summary>
		public static List<Tuple<ManagedQLEvent,Polar2DPoint>> ConvertToPolar( ManagedQLEvent[] events, uint[][] eventGatingFlags )
		{
			var polarPoints = new List<Tuple<ManagedQLEvent,Polar2DPoint>>( events.Length );

            for ( int i = 0; i < events.Length; i++ ) {
				if ( ( eventGatingFlags[ 0 ][ i ] | eventGatingFlags[ 1 ][ i ] ) == 0 ) { // Apply default gating
					polarPoints.Add( new Tuple<ManagedQLEvent,Polar2DPoint>(events[i],Cartesian2DPoint.ToPolar( events[ i ].Amplitude1, events[ i ].Amplitude0 )) );
                }
            }
			return polarPoints;
		}

		/// <summary>
		/// bin = floor(θ·n/2π) mod n. With 360 bins, θ = π/2 lands in bin 90 and θ = 2π wraps to
		/// bin 0. Bins that receive no points stay null rather than holding empty lists.
		/// </summary>
		public static List<Polar2DPoint>[] GetθHistogram( List<Polar2DPoint> points, int numberOfBins=360 )
		{
            var polarHistogram = new List<Polar2DPoint>[numberOfBins];
			foreach( var p in points)
			{
				int iBin = ((int)(p.θ * numberOfBins / (2*Math.PI))) %numberOfBins;
				if (polarHistogram[iBin]==null)
				{
					polarHistogram[iBin] = new List<Polar2DPoint>();
				}
				polarHistogram[iBin].Add(p);
			}
			return polarHistogram;
		}

		/// <summary>
		/// Radii are scaled against twice the largest radius, so with 100 bins the largest point
		/// falls in bin 50 and the upper half of the bins stays null. Max throws on an empty list.
		/// </summary>
		public static List<Polar2DPoint>[] GetrHistogram( List<Polar2DPoint> points, int numberOfBins=100 )
		{
			double maxR = points.Max( p => p.r );
            var polarHistogram = new List<Polar2DPoint>[numberOfBins];
			foreach( var p in points)
			{
				int iBin = ((int)(p.r * numberOfBins / (2*maxR))) %numberOfBins;
				if (polarHistogram[iBin]==null)
				{
					polarHistogram[iBin] = new List<Polar2DPoint>();
				}
				polarHistogram[iBin].Add(p);
			}
			return polarHistogram;
		}


		// θ threshold is 45 degrees for all dyes.
		public static double GetθThreshold()
		{
		    double θThreshold = Math.PI/4;
			return θThreshold;
		}

		/// <summary>
		/// Builds a histogram of exact angles (each distinct θ with its count, ascending) and
		/// passes it to GetOtsuThreshold; the result is NaN when there are fewer than two distinct
		/// angles.
		/// </summary>
		public static double GetθThreshold( IEnumerable<Polar2DPoint> polarPoints )
		{
			double θThreshold = double.NaN;

			var histogram = from e in polarPoints.Select( e => e.θ )
							group e by e into g
							select new Tuple<double,int>( g.Key, g.Count() ) into s
							orderby s.Item1
							select s;

			θThreshold = GetOtsuThreshold( histogram );

			return θThreshold;
		}

		/// <summary>
		/// Points with θ at or below the threshold go to index 1 and all others to index 0;
		/// GetSingleWellCalibrationClusters reads index 0 as C1 and index 1 as C2.
		/// </summary>
		public static List<Tuple<ManagedQLEvent,Polar2DPoint>>[] SplitChannels( List<Tuple<ManagedQLEvent,Polar2DPoint>> polarPoints, double θThreshold )
		{
			var clusterByChannel = new [] { new List<Tuple<ManagedQLEvent,Polar2DPoint>>(), new List<Tuple<ManagedQLEvent,Polar2DPoint>>() };

			for ( int i = 0; i < polarPoints.Count; i++ ) {
			    int clusterID = ( polarPoints[ i ].Item2.θ <= θThreshold ) ? 1 : 0;
				clusterByChannel[ clusterID ].Add( polarPoints[ i ] );

			}
		    return clusterByChannel;
		}

		/// <summary>
		/// r at or below the threshold goes to index 0, and larger r goes to index 1.
		/// </summary>
		public static List<Tuple<ManagedQLEvent,Polar2DPoint>>[] ApplyLevelThreshold( List<Tuple<ManagedQLEvent,Polar2DPoint>> polarPoints, double rThreshold )
		{
			// Apply level threshold
		    var clusterByLevel = new[] { new List<Tuple<ManagedQLEvent,Polar2DPoint>>(), new List<Tuple<ManagedQLEvent,Polar2DPoint>>() };
		    for ( int i = 0; i < polarPoints.Count; i++ ) {
				int clusterID = polarPoints[ i ].Item2.r <= rThreshold ? 0 : 1;
				clusterByLevel[ clusterID ].Add( polarPoints[ i ] );
		    }
			return clusterByLevel;
		}

		/// <summary>
		/// Geometric mean of the expected Hi and Lo amplitudes; for example, 10000 and 2500 give
		/// 5000.
		/// </summary>
		public static double GetRThreshold( DyeCalibrationProperties calProps )
		{
		    double rThreshold = Math.Sqrt( calProps.HiExpectedAmplitude * calProps.LoExpectedAmplitude );

			return rThreshold;
		}

		/// <summary>
		/// Same histogram-then-Otsu scheme as the angle overload, applied to radii.
		/// </summary>
		public static double GetRThreshold( IEnumerable<Polar2DPoint> polarPoints )
		{
			double rThreshold = double.NaN;

			var histogram = (from e in polarPoints.Select( e => e.r )
							group e by e into g
							select new Tuple<double,int>( g.Key, g.Count() ) into s
							orderby s.Item1
							select s);

			rThreshold = GetOtsuThreshold( histogram );


			return rThreshold;
		}

		/// <summary>
		/// Gets the channel calibration clusters.
		/// </summary>
		/// <param name="peakData">The peak data.</param>
		/// <param name="eventGatingFlags">The event gating flags.</param>
		/// <returns>Tuple:</returns>
		public List<Tuple<ManagedQLEvent,Polar2DPoint>>[][] GetSingleWellCalibrationClusters( ManagedQLEvent[] peakData, uint[][] eventGatingFlags, DyeCalibrationProperties[] dyeCalibrationProperties )
		{
		    // These locals shadow the class constants and hold the same values.
		    const int C1 = 0;
		    const int C2 = 1;
		    const int Lo = 1;
		    const int Hi = 0;

			// Counts peaks before gating; the per-channel check below catches the case where
			// gating leaves too few.
			if ( peakData.Length < 2 ) {
				throw new ColorCalibrationException( "Can't cluster color calibration droplets.");
			}
			var polarPoints = ColorCalibration.ConvertToPolar( peakData, eventGatingFlags );
		
			double θThreshold = ColorCalibration.GetθThreshold( polarPoints.Select( e => e.Item2 )); // returns angle in radians
			var clusterByChannel = ColorCalibration.SplitChannels( polarPoints, θThreshold );

			// Each channel needs at least two points so that its radius histogram can be split.
			if ( clusterByChannel[ C1 ].Count <2 || clusterByChannel[ C2 ].Count<2) {
				throw new ColorCalibrationException( "Can't cluster color calibration droplets.");
			}

			double rThreshold1 = ColorCalibration.GetRThreshold( clusterByChannel[ C1].Select( e=>e.Item2) );
			double rThreshold2 = ColorCalibration.GetRThreshold( clusterByChannel[ C2].Select( e=>e.Item2) );

			// Indexed [channel][level]; level 0 is the r ≤ threshold group produced by
			// ApplyLevelThreshold.
			var clusterByLevel = new[] {ApplyLevelThreshold( clusterByChannel[ C1 ], rThreshold1 ),ApplyLevelThreshold( clusterByChannel[ C2 ], rThreshold2 )};

			// These Select queries are lazy and convert back to Cartesian each time Info.Clusters
			// is enumerated.
			var p00 = clusterByLevel[ C1 ][ Hi ].Select( p => p.Item2.ToCartesian() );
			var p01 = clusterByLevel[ C1 ][ Lo ].Select( p => p.Item2.ToCartesian() );
			var p10 = clusterByLevel[ C2 ][ Hi ].Select( p => p.Item2.ToCartesian() );
			var p11 = clusterByLevel[ C2 ][ Lo ].Select( p => p.Item2.ToCartesian() );

			var clusters = new [,] {{p00,p01},{p10,p11}};
			// Side effect: replaces Info, although the caller receives only clusterByLevel.
			_clusteringInfo = new ColorCalibration.ClusteringInfo( θThreshold,rThreshold1,rThreshold2,clusters);
			return clusterByLevel;
		}

		/// <summary>
		/// Copies each well's accepted count, mean and standard deviation into data at the same
		/// [channel, concentration] position. wells must be at least 2×2, with wells[chan, 0]
		/// holding the Hi well.
		/// </summary>
		public ColorCompensationMatrix GetMatrix( Well[ , ] wells, ref float[] PMTSoftwareGain, ref string strInfo,
			ColorCalibrationAcceptanceCriteria channel1Criteria,
			ColorCalibrationAcceptanceCriteria channel2Criteria
			)
		{
			// Developer Note:
			// data is organized in which the first row is FAM and the first element in FAM pare is Hi

			ColorCalibrationData[,] data = 
			{
				{ new ColorCalibrationData( wells[ 0, 0].AcceptedEvents, wells[ 0, 0].MeanAmplitude, wells[ 0, 0].StdDevAmplitude ), new ColorCalibrationData( wells[ 0, 1].AcceptedEvents, wells[ 0, 1].MeanAmplitude, wells[ 0, 1].StdDevAmplitude ) },
				{ new ColorCalibrationData( wells[ 1, 0].AcceptedEvents, wells[ 1, 0].MeanAmplitude, wells[ 1, 0].StdDevAmplitude ), new ColorCalibrationData( wells[ 1, 1].AcceptedEvents, wells[ 1, 1].MeanAmplitude, wells[ 1, 1].StdDevAmplitude ) }
			};
			return GetMatrix( data, ref PMTSoftwareGain, ref strInfo, channel1Criteria, channel2Criteria );

		}

		// this is intended for one well only
		public ColorCompensationMatrix GetMatrix( Well well, ManagedQLEvent[] peakData, uint[][] eventGatingFlags,
			ref float[] PMTSoftwareGain, ref string strInfo,
			ColorCalibrationAcceptanceCriteria channel1Criteria, ColorCalibrationAcceptanceCriteria channel2Criteria )
		{
			// Developer Note:
			// data is organized in which the first row is FAM and the first element in FAM pare is Hi
			// clusterByLevel[2][2][x]
			//    [0] c1
			//      [0] lo
			//      [1] hi
			//    [1] c2
			//      [0] lo
			//      [1] hi
			var clusterByLevel = this.GetSingleWellCalibrationClusters( peakData, eventGatingFlags, _dyeCalibrationProperties );

			// data uses the same [channel, concentration] layout as the wells overload.
			ColorCalibrationData[,] data = new ColorCalibrationData[2,2];
			for ( int chan = 0; chan < 2; chan++ ) {
				for ( int hiLo = 0; hiLo < 2; hiLo++ ) {
					var currentCluster = clusterByLevel[ chan ][ hiLo ];
					double sumA0 = 0;
					double sumSquareAmplitude0 = 0;
					double sumA1 = 0;
					double sumSquareAmplitude1 = 0;
					// Sums and sums of squares give the population standard deviation as
					// sqrt(E[x²] − mean²); amplitudes 2 and 4 give mean 3 and sqrt(10 − 9) = 1.
					for ( int i = 0; i < currentCluster.Count; i++ ) {
						double amplitude0 = currentCluster[ i ].Item1.Amplitude0;
						double amplitude1 = currentCluster[ i ].Item1.Amplitude1;
						sumA0 +=amplitude0;
						sumA1 += amplitude1;

						sumSquareAmplitude0 += (amplitude0 * amplitude0);
						sumSquareAmplitude1 += ( amplitude1 * amplitude1 );
					}
					// An empty cluster gives 0/0 here, so its mean and deviation become NaN
					// instead of throwing.
					var aveAmplitude0 = (float)( sumA0 / currentCluster.Count );
					var aveAmplitude1 = (float)( sumA1 / currentCluster.Count );
					var stdDeviationAmplitude0 = (float)Math.Sqrt((sumSquareAmplitude0 / currentCluster.Count) - (aveAmplitude0 * aveAmplitude0));
					var stdDeviationAmplitude1 = (float)Math.Sqrt((sumSquareAmplitude1 / currentCluster.Count) - (aveAmplitude1 * aveAmplitude1));
					// Level 1 (larger radius) is stored at concentration 0 and level 0 at
					// concentration 1, which matches data[chan, 0] being Hi.
					data[ chan, 1-hiLo ] =
						new ColorCalibrationData( currentCluster.Count, new float?[] { aveAmplitude0, aveAmplitude1 }, new float?[] { stdDeviationAmplitude0, stdDeviationAmplitude1 } );
				}
			}
			return GetMatrix( data, ref PMTSoftwareGain, ref strInfo, channel1Criteria, channel2Criteria );
		}

		/// <summary>
		/// Each check returns at once when the global acceptance-check switch is set. Otherwise it
		/// appends a one-line message to ErrorInfo instead of throwing, so every failure is
		/// reported together. A null limit skips that check.
		/// </summary>
		void CheckMinDropletCount( ColorCalibrationData[ , ] data, int chan, int conc, int? minAcceptedDroplets, StringBuilder ErrorInfo )
		{
			// skip if these are disabled
			if ( QSApplicationSettings.ColorCalibration.DisableAllAcceptanceCriteriaChecking ) {
				return;
			}


			if ( minAcceptedDroplets.HasValue && data[chan,conc].AcceptedEvents < minAcceptedDroplets ) {
				string s;
				s = _label[ chan, conc ] + " droplet count is too low. (Actual: " + data[ chan, conc ].AcceptedEvents.ToString() + " Expected: >= " + minAcceptedDroplets.ToString() + ")\n";
				ErrorInfo.Append( s );
			}

		}

		void CheckMaxDropletCount( ColorCalibrationData[ , ] data, int chan, int conc, int? maxAcceptedDroplets, StringBuilder ErrorInfo )
		{
			// skip if these are disabled
			if ( QSApplicationSettings.ColorCalibration.DisableAllAcceptanceCriteriaChecking ) {
				return;
			}


			if ( maxAcceptedDroplets.HasValue && data[chan,conc].AcceptedEvents > maxAcceptedDroplets ) {
				string s;
				s = _label[ chan, conc ] + " droplet count is too high. (Actual: " + data[ chan, conc ].AcceptedEvents.ToString() + " Expected: <= " + maxAcceptedDroplets.ToString() + ")\n";
				ErrorInfo.Append( s );
			}
		}

		void CheckAmplitude( ColorCalibrationData[,] data, int chan, int conc, double? min, double? max, StringBuilder ErrorInfo )
		{
			// skip if these are disabled
			if ( QSApplicationSettings.ColorCalibration.DisableAllAcceptanceCriteriaChecking ) {
				return;
			}

			// Uses the cluster's mean in its own channel, MeanAmplitude[chan], not in the other
			// channel.
			float v = (float)( data[ chan, conc ].MeanAmplitude[ chan ] );

			if ( min.HasValue && ( v < min ) ) {
				var s = _dyeSet.Dyes[ chan ].Name 
					+ HILOStrings[conc] 
					+ " amplitude is too low. (Actual: " 
					+ MathHelper.RoundToSignificantFigures( v, 5 ).ToString( "g7" ) 
					+ " Expected: >= " 
					+ MathHelper.RoundToSignificantFigures( min.Value, 5 )
					.ToString( "g7" ) + ")\n";
				ErrorInfo.Append( s );
			}
			if ( max.HasValue && ( v > max ) ) {
				var s = _dyeSet.Dyes[ chan ].Name + HILOStrings[conc] + " amplitude is too high. (Actual: " + MathHelper.RoundToSignificantFigures( v, 5 ).ToString( "g7" ) + " Expected: <= " + MathHelper.RoundToSignificantFigures( max.Value, 5 ).ToString( "g7" ) + ")\n";
				ErrorInfo.Append( s );
			}
		}

		void CheckCoefficientOfVariation( ColorCalibrationData[,] data, int chan, int conc, float? maxCV, StringBuilder ErrorInfo )
		{
			// skip if these are disabled
			if ( QSApplicationSettings.ColorCalibration.DisableAllAcceptanceCriteriaChecking ) {
				return;
			}

			float stdDev = (float)( data[ chan, conc ].StdDevAmplitude[ chan ] );
			float mean = (float)( data[ chan, conc ].MeanAmplitude[ chan ] );

			// The CV is stdDev/mean; for example, 500/10000 = 0.05.
			if ( maxCV.HasValue && ( stdDev / mean > maxCV ) ) {
				var s = _label[ chan, conc ]  + " variance is too high. (Actual: " + MathHelper.RoundToSignificantFigures( stdDev / mean, 5 ).ToString( "g7" ) + " Expected: <= " + maxCV.ToString() + ")\n";
				ErrorInfo.Append( s );
			}
		}

		/// <summary>
		/// The report helpers round to five significant figures; the corrected variants read arrays
		/// indexed [channel, concentration].
		/// </summary>
		string LogAmplitudeMean( ColorCalibrationData[,] data, int chan, int conc )
		{
			return _label[ chan, conc ] + "AmplitudeMean:" + MathHelper.RoundToSignificantFigures( data[ chan, conc ].MeanAmplitude[ chan ].Value, 5 ).ToString() + "\n";
		}

		string LogAmplitudeMeanCorrectedNotScaled( int chan, int conc, double[,] amplitudeMeanCorrectedNotScaled )
		{
			return _label[ chan, conc ] + "AmplitudeMean(Corrected - NOT SCALED):" +
			       MathHelper.RoundToSignificantFigures( amplitudeMeanCorrectedNotScaled[ chan, conc ], 5 ) +
			       "\n";
		}

		string LogAmplitudeMeanCorrectedAndScaled( int chan, int conc, double[,] amplitudeMeanCorrectedAndScaled )
		{
			return _label[ chan, conc ] + "AmplitudeMean(Corrected):" +
			       MathHelper.RoundToSignificantFigures( amplitudeMeanCorrectedAndScaled[ chan, conc ], 5 ) +
			       "\n";
		}
		/// <summary>
		/// Every mean amplitude in both channels must be non-null, or an ArgumentException is
		/// thrown. The method then derives the acceptance limits and runs every check, throwing one
		/// ColorCalibrationException that lists all failures. After that it estimates crosstalk
		/// from Hi−Lo differences, inverts and scales it, sets the gains, appends the report to
		/// strInfo and returns the scaled matrix.
		/// </summary>
		ColorCompensationMatrix GetMatrix( ColorCalibrationData[,] data, 
			ref float[] PMTSoftwareGain, ref string strInfo,
			ColorCalibrationAcceptanceCriteria channel1Criteria,
			ColorCalibrationAcceptanceCriteria channel2Criteria
			)
		{
			for ( int i = 0; i < 2; i++ ) {
				for ( int j = 0; j < 2; j++ ) {
					for ( int k = 0; k < 2; k++ ) {
						if (data[i,j].MeanAmplitude[k] == null)
						{
							throw new ArgumentException();
						}
					}
				}
			}

			// Index pattern: data[dye, conc].MeanAmplitude[channel]. RedHI is the first dye's Hi
			// cluster in its own channel, and Araw01 is the same cluster seen in the other
			// channel.
			double RedHI = (double)( data[ 0, 0 ].MeanAmplitude[ 0 ] );
			double RedLO = (double)( data[ 0, 1 ].MeanAmplitude[ 0 ] );
			double GreenHI = (double)( data[ 1, 0 ].MeanAmplitude[ 1 ] );
			double GreenLO = (double)( data[ 1, 1 ].MeanAmplitude[ 1 ] );
			// off-diagonal terms
			double Araw01 = (double)( data[ 0, 0 ].MeanAmplitude[ 1 ] );
			double Araw11 = (double)( data[ 0, 1 ].MeanAmplitude[ 1 ] );
			double Araw10 = (double)( data[ 1, 0 ].MeanAmplitude[ 0 ] );
			double Araw00 = (double)( data[ 1, 1 ].MeanAmplitude[ 0 ] );

			double StdDevRedHi = (double)( data[ 0, 0 ].StdDevAmplitude[ 0 ] );
			double StdDevRedLo = (double)( data[ 0, 1 ].StdDevAmplitude[ 0 ] );
			double StdDevGreenHi = (double)( data[ 1, 0 ].StdDevAmplitude[ 1 ] );
			double StdDevGreenLo = (double)( data[ 1, 1 ].StdDevAmplitude[ 1 ] );


			double hiExpectedAmplitude_Red = _dyeCalibrationProperties[ 0 ].HiExpectedAmplitude;
			double hiExpectedAmplitude_Green = _dyeCalibrationProperties[ 1 ].HiExpectedAmplitude;

			double StartingConc_RED_LO = _dyeCalibrationProperties[ 0 ].LoConcentrationFraction;
			double StartingConc_GREEN_LO = _dyeCalibrationProperties[ 1 ].LoConcentrationFraction;

            // The expected Lo mean is the measured Hi mean times the Lo concentration fraction;
            // RedHI 9000 with fraction 0.25 gives 2250.
            double CalculatedResult_RedPureLO = RedHI * _dyeCalibrationProperties[0].LoConcentrationFraction;
            double CalculatedResult_GreenPureLO = GreenHI * _dyeCalibrationProperties[1].LoConcentrationFraction;

            // Each bound is null when its criterion is null; the blocks below replace it with an
            // absolute limit when the criterion is set. A null deviation therefore leaves that
            // check disabled.
            double? maxMeanHiAmplitudeRed = channel1Criteria.MaxMeanHiAmplitudeDeviation == null ?
                    null : (double?)(1 + channel1Criteria.MaxMeanHiAmplitudeDeviation);
            double? minMeanHiAmplitudeRed = channel1Criteria.MaxMeanHiAmplitudeDeviation == null ?
                         null : (double?)(1 - channel1Criteria.MaxMeanHiAmplitudeDeviation);

            double? maxMeanHiAmplitudeGreen = channel2Criteria.MaxMeanHiAmplitudeDeviation == null ?
                      null : (double?)(1 + channel2Criteria.MaxMeanHiAmplitudeDeviation);
            double? minMeanHiAmplitudeGreen = channel2Criteria.MaxMeanHiAmplitudeDeviation == null ?
                         null : (double?)(1 - channel2Criteria.MaxMeanHiAmplitudeDeviation);

            double? maxMeanLoAmplitudeRed = channel1Criteria.MaxHiLoRatioDeviation == null ?
                       null : (double?)(1 + channel1Criteria.MaxHiLoRatioDeviation);
            double? minMeanLoAmplitudeRed = channel1Criteria.MaxHiLoRatioDeviation == null ?
                         null : (double?)(1 - channel1Criteria.MaxHiLoRatioDeviation);

            double? maxMeanLoAmplitudeGreen = channel2Criteria.MaxHiLoRatioDeviation == null ?
                       null : (double?)(1 + channel2Criteria.MaxHiLoRatioDeviation);
            double? minMeanLoAmplitudeGreen = channel2Criteria.MaxHiLoRatioDeviation == null ?
                         null : (double?)(1 - channel2Criteria.MaxHiLoRatioDeviation);

            float? maxHiVarianceRed = channel1Criteria.MaxMeanHiAmplitudeCV;
            float? maxLoVarianceRed = channel1Criteria.MaxMeanLoAmplitudeCV;
            float? maxHiVarianceGreen = channel2Criteria.MaxMeanHiAmplitudeCV;
            float? maxLoVarianceGreen = channel2Criteria.MaxMeanLoAmplitudeCV;


            // Hi limits are the expected amplitude ± the deviation; 10000 with 0.2 gives 8000 to
            // 12000.
            if ( channel1Criteria.MaxMeanHiAmplitudeDeviation != null ) {
                maxMeanHiAmplitudeRed = hiExpectedAmplitude_Red * (1 + (float)channel1Criteria.MaxMeanHiAmplitudeDeviation);
                minMeanHiAmplitudeRed = hiExpectedAmplitude_Red * (1 - (float)channel1Criteria.MaxMeanHiAmplitudeDeviation);
            }
            if ( channel2Criteria.MaxMeanHiAmplitudeDeviation != null ) {
                maxMeanHiAmplitudeGreen = hiExpectedAmplitude_Green * (1 + (float)channel2Criteria.MaxMeanHiAmplitudeDeviation);
                minMeanHiAmplitudeGreen = hiExpectedAmplitude_Green * (1 - (float)channel2Criteria.MaxMeanHiAmplitudeDeviation);
            }
            // Lo limits are relative to the measured Hi mean; 2250 with 0.2 gives 1800 to 2700.
            if ( channel1Criteria.MaxHiLoRatioDeviation != null ) {
                maxMeanLoAmplitudeRed = CalculatedResult_RedPureLO * (1 + (float)channel1Criteria.MaxHiLoRatioDeviation);
				minMeanLoAmplitudeRed = CalculatedResult_RedPureLO * (1 - (float)channel1Criteria.MaxHiLoRatioDeviation);
            }
            if ( channel2Criteria.MaxHiLoRatioDeviation != null ) {
                maxMeanLoAmplitudeGreen = CalculatedResult_GreenPureLO * (1 + (float)channel2Criteria.MaxHiLoRatioDeviation);
                minMeanLoAmplitudeGreen = CalculatedResult_GreenPureLO * (1 - (float)channel2Criteria.MaxHiLoRatioDeviation);
            }

            var sbDeviation = new StringBuilder();
			// The order of these calls fixes the order of messages: counts, then amplitudes, then
			// CVs; channel 1 comes before channel 2, and Hi before Lo.
			CheckMinDropletCount( data, 0, (int)QLShared.ColorCalibration.Conc.Hi, channel1Criteria.MinAcceptedDropletsPerCluster,
				sbDeviation );
			CheckMinDropletCount( data, 0, (int)QLShared.ColorCalibration.Conc.Lo, channel1Criteria.MinAcceptedDropletsPerCluster,
				sbDeviation );
			CheckMinDropletCount( data, 1, (int)QLShared.ColorCalibration.Conc.Hi, channel2Criteria.MinAcceptedDropletsPerCluster,
				sbDeviation );
			CheckMinDropletCount( data, 1, (int)QLShared.ColorCalibration.Conc.Lo, channel2Criteria.MinAcceptedDropletsPerCluster,
				sbDeviation );

			CheckMaxDropletCount( data, 0, (int)QLShared.ColorCalibration.Conc.Hi, channel1Criteria.MaxAcceptedDropletsPerCluster,
				sbDeviation );
			CheckMaxDropletCount( data, 0, (int)QLShared.ColorCalibration.Conc.Lo, channel1Criteria.MaxAcceptedDropletsPerCluster,
				sbDeviation );
			CheckMaxDropletCount( data, 1, (int)QLShared.ColorCalibration.Conc.Hi, channel2Criteria.MaxAcceptedDropletsPerCluster,
				sbDeviation );
			CheckMaxDropletCount( data, 1, (int)QLShared.ColorCalibration.Conc.Lo, channel2Criteria.MaxAcceptedDropletsPerCluster,
			    sbDeviation );

			CheckAmplitude( data, (int)QLShared.ColorCalibration.Color.Red,
				(int)QLShared.ColorCalibration.Conc.Hi,
				minMeanHiAmplitudeRed, maxMeanHiAmplitudeRed,
			    sbDeviation );
			CheckAmplitude( data, (int)QLShared.ColorCalibration.Color.Red,
				(int)QLShared.ColorCalibration.Conc.Lo,
				minMeanLoAmplitudeRed, maxMeanLoAmplitudeRed,
			    sbDeviation );
			CheckAmplitude( data, (int)QLShared.ColorCalibration.Color.Green,
				(int)QLShared.ColorCalibration.Conc.Hi,
				minMeanHiAmplitudeGreen, maxMeanHiAmplitudeGreen,
			    sbDeviation );
			CheckAmplitude( data, (int)QLShared.ColorCalibration.Color.Green,
				(int)QLShared.ColorCalibration.Conc.Lo,
				minMeanLoAmplitudeGreen, maxMeanLoAmplitudeGreen,
			    sbDeviation );

			CheckCoefficientOfVariation( data, (int)QLShared.ColorCalibration.Color.Red,
				(int)QLShared.ColorCalibration.Conc.Hi,
				maxHiVarianceRed, 
			    sbDeviation );
			CheckCoefficientOfVariation( data, (int)QLShared.ColorCalibration.Color.Red,
				(int)QLShared.ColorCalibration.Conc.Lo,
				maxLoVarianceRed,
			    sbDeviation );
			CheckCoefficientOfVariation( data, (int)QLShared.ColorCalibration.Color.Green,
				(int)QLShared.ColorCalibration.Conc.Hi,
				maxHiVarianceGreen,
			    sbDeviation );
			CheckCoefficientOfVariation( data, (int)QLShared.ColorCalibration.Color.Green,
				(int)QLShared.ColorCalibration.Conc.Lo,
				maxLoVarianceGreen,
			    sbDeviation );

			// Any appended message stops the method here, before matrix values are computed and
			// before PMTSoftwareGain or strInfo are written.
			if ( sbDeviation.Length > 0 ) {
				var err = "The calibration data is out of the expected range.\n\nPlease redo the calibration plate and try again.\n\n";
				throw new ColorCalibrationException( err + sbDeviation.ToString() );
			}

			// Hi−Lo differences cancel any constant offset. Yo is the first dye's change in the
			// second channel per unit change in its own channel, and Xo is the reverse. Example:
			// RedHI 9000 and RedLO 2250 give rm 6750; Araw01 900 and Araw11 225 give ro 675, so Yo
			// is 0.1.
			var rm = RedHI - RedLO;       // red experimental high amplitude minus experimental low amplitude in red
			var gm = GreenHI - GreenLO;   // green experimental high amplitude minus experimental low amplitude in green
			var ro = Araw01 - Araw11;     // red high amplitude minus red low amplitude in green
	        var go = Araw10 - Araw00;     // green high amplitude minus green low amplitude in red
			var Yo = ro / rm;                         // One matrix element before being normalized to Yh=1
			var Xo = go / gm;                         // The other matrix element before being normalized to Xh=1
			// Double division by zero yields infinity or NaN without throwing, so this check can
			// come after the divisions.
			if ( rm == 0 || gm == 0 ) {
				throw new ColorCalibrationException();
			}
			// Requiring Xo·Yo < 1 keeps det positive, so the matrix below stays invertible.
			if ( Xo * Yo >= 1 ) {
				throw new ColorCalibrationException();
			}
			double det = ( 1 - Xo * Yo );

			float[] NewInstMatrix_16bit = new float[ 4 ] { 1f, 0f, 0f, 1f };

			// (1/det)·[[1, −Yo], [−Xo, 1]] is the inverse of [[1, Yo], [Xo, 1]]. With Yo 0.1 and
			// Xo 0.2, det is 0.98 and the entries are about 1.0204, −0.1020, −0.2041 and 1.0204.
			var RawInstrumentMatrix = new Matrix( new[] {
				new[] { 1d, -Yo },
				new[] { -Xo, 1d }
			} ).Times( 1d / det );

			double hiScaledAmplitude_Red = _dyeCalibrationProperties[ 0 ].HiScaledAmplitude;
			double hiScaledAmplitude_Green = _dyeCalibrationProperties[ 1 ].HiScaledAmplitude;
			// Diagonal scaling maps each measured Hi mean onto that dye's configured scaled
			// amplitude.
			var ScalingMatrix = new Matrix( new[] {
				new[] { hiScaledAmplitude_Red / RedHI, 0d },
				new[] { 0d, hiScaledAmplitude_Green / GreenHI }
			} );


			// Row-major copy of the unscaled matrix, used only in the report.
			NewInstMatrix_16bit[ 0 ] = (float)RawInstrumentMatrix.Array[0][0];
			NewInstMatrix_16bit[ 1 ] = (float)RawInstrumentMatrix.Array[0][1];
			NewInstMatrix_16bit[ 2 ] = (float)RawInstrumentMatrix.Array[1][0];
			NewInstMatrix_16bit[ 3 ] = (float)RawInstrumentMatrix.Array[1][1];


			// Multiplying by the diagonal ScalingMatrix multiplies each column j by its own
			// factor.
			var InstrumentMatrix = RawInstrumentMatrix.Times( ScalingMatrix );
            float[] ScaledInstMatrix_16bit = new float[ 4 ];
            ScaledInstMatrix_16bit[ 0 ] = (float)InstrumentMatrix.Array[ 0 ][ 0 ];
            ScaledInstMatrix_16bit[ 1 ] = (float)InstrumentMatrix.Array[ 0 ][ 1 ];
            ScaledInstMatrix_16bit[ 2 ] = (float)InstrumentMatrix.Array[ 1 ][ 0 ];
            ScaledInstMatrix_16bit[ 3 ] = (float)InstrumentMatrix.Array[ 1 ][ 1 ];

            // Each row holds one dye's Hi cluster amplitudes in channel order; only the diagonal
            // of the product is kept, which is each dye's corrected amplitude in its own channel.
            var CalibrationData = new[] {
					new[] { RedHI, Araw01 },
					new[] { Araw10, GreenHI }  };
 
        	var Amplitudes = new Matrix(CalibrationData);

			var ampCorrectedNotScaled = Amplitudes.Times(RawInstrumentMatrix);
			
            var ampCorrected = Amplitudes.Times( InstrumentMatrix );
			var ampMeanCorrectedAndScaled = new double[2,2];
        	var ampMeanCorrectedNotScaled = new double[2,2];

			ampMeanCorrectedAndScaled[ 0, 0 ] = ampCorrected.Array[ 0 ][ 0 ];
			ampMeanCorrectedAndScaled[ 1, 0 ] = ampCorrected.Array[ 1 ][ 1 ];

			ampMeanCorrectedNotScaled[0, 0] = ampCorrectedNotScaled.Array[0][0];
			ampMeanCorrectedNotScaled[1, 0] = ampCorrectedNotScaled.Array[1][1];

			// Same calculation for the Lo clusters, stored at concentration index 1.
			CalibrationData = new[] {
					new[] { RedLO, Araw11 },
					new[] { Araw00, GreenLO }  };

			Amplitudes = new Matrix(CalibrationData);
				
			ampCorrected = Amplitudes.Times(InstrumentMatrix);
			ampCorrectedNotScaled = Amplitudes.Times(RawInstrumentMatrix);

			ampMeanCorrectedAndScaled[ 0, 1 ] = ampCorrected.Array[ 0 ][ 0 ];
			ampMeanCorrectedAndScaled[ 1, 1 ] = ampCorrected.Array[ 1 ][ 1 ];

				ampMeanCorrectedNotScaled[ 0, 1 ] = ampCorrectedNotScaled.Array[ 0 ][ 0 ];
				ampMeanCorrectedNotScaled[ 1, 1 ] = ampCorrectedNotScaled.Array[ 1 ][ 1 ];

			// Because ScalingMatrix is diagonal, each gain is the scaled corrected Hi mean over
			// the unscaled one, which reduces to HiScaledAmplitude divided by the measured Hi
			// mean. The gain stays 0 when the unscaled value is 0. PMTSoftwareGain needs at least
			// two elements and is written in place.
			PMTSoftwareGain[ 0 ] = 0;
			if ( ampMeanCorrectedNotScaled[ 0, 0 ] != 0 ) {
				PMTSoftwareGain[ 0 ] = (float)( ampMeanCorrectedAndScaled[ 0, 0 ] / ampMeanCorrectedNotScaled[ 0, 0 ] );
			}
			PMTSoftwareGain[ 1 ] = 0;
			if ( ampMeanCorrectedNotScaled[ 1, 0 ] != 0 ) {
				PMTSoftwareGain[ 1 ] = (float)( ampMeanCorrectedAndScaled[ 1, 0 ] / ampMeanCorrectedNotScaled[ 1, 0 ] );
			}

			// Printed in place of any limit that is unset.
			object undefinedOrNull = "Undefined";

			// These lines append to strInfo, so any existing content is kept.
			strInfo += _label[ 0, 0 ] + " amplitude Actual: " + MathHelper.RoundToSignificantFigures( RedHI, 5 ).ToString( "g7" ) + " Expected: >= " + ( ( minMeanHiAmplitudeRed != null ) ? minMeanHiAmplitudeRed : undefinedOrNull ).ToString() + " and <= " + ( ( maxMeanHiAmplitudeRed != null ) ? maxMeanHiAmplitudeRed : undefinedOrNull ).ToString() + "\n";
			strInfo += _label[ 1, 0 ] + " amplitude Actual: " + MathHelper.RoundToSignificantFigures( GreenHI, 5 ).ToString( "g7" ) + " Expected: >= " + ( ( minMeanHiAmplitudeGreen != null ) ? minMeanHiAmplitudeGreen : undefinedOrNull ).ToString() + " and <= " + ( ( maxMeanHiAmplitudeGreen != null ) ? maxMeanHiAmplitudeGreen : undefinedOrNull ).ToString() + "\n";
			// The Lo ceiling shown here is the Hi maximum times LoConcentrationFraction.
			strInfo += _label[ 0, 1 ] + " amplitude Actual: " + MathHelper.RoundToSignificantFigures( RedLO, 5 ).ToString( "g7" ) + " Expected: <= " + ( ( maxMeanHiAmplitudeRed != null ) ? MathHelper.RoundToSignificantFigures( (double)( maxMeanHiAmplitudeRed ) * StartingConc_RED_LO, 5 ).ToString( "g7" ) : undefinedOrNull.ToString() ) + "\n";
			strInfo += _label[ 1, 1 ] + " amplitude Actual: " + MathHelper.RoundToSignificantFigures( GreenLO, 5 ).ToString( "g7" ) + " Expected: <= " + ( ( maxMeanHiAmplitudeGreen != null ) ? MathHelper.RoundToSignificantFigures( (double)( maxMeanHiAmplitudeGreen ) * StartingConc_GREEN_LO, 5 ).ToString( "g7" ) : undefinedOrNull.ToString() ) + "\n";
			strInfo += "\n";
			// The variance lines report the CV, stdDev/mean, for each cluster.
			strInfo += _label[ 0, 0 ] + " variance Actual: " + MathHelper.RoundToSignificantFigures( StdDevRedHi / RedHI, 5 ).ToString( "g7" ) + " Expected: <= " + ( ( maxHiVarianceRed != null ) ? maxHiVarianceRed : undefinedOrNull ).ToString() + "\n";
			strInfo += _label[ 1, 0 ] + " variance Actual: " + MathHelper.RoundToSignificantFigures( StdDevGreenHi / GreenHI, 5 ).ToString( "g7" ) + " Expected: <= " + ( ( maxHiVarianceGreen != null ) ? maxHiVarianceGreen : undefinedOrNull ).ToString() + "\n";
			strInfo += _label[ 0, 1 ] + " variance Actual: " + MathHelper.RoundToSignificantFigures( StdDevRedLo / RedLO, 5 ).ToString( "g7" ) + " Expected: <= " + ( ( maxLoVarianceRed != null ) ? maxLoVarianceRed : undefinedOrNull ).ToString() + "\n";
			strInfo += _label[ 1, 1 ] + " variance Actual: " + MathHelper.RoundToSignificantFigures( StdDevGreenLo / GreenLO, 5 ).ToString( "g7" ) + " Expected: <= " + ( ( maxLoVarianceGreen != null ) ? maxLoVarianceGreen : undefinedOrNull ).ToString() + "\n";
			strInfo += "\n";
            strInfo += "\n";
			strInfo += LogAmplitudeMean( data, 0,0 );
			strInfo += LogAmplitudeMean( data, 1,0 );
			strInfo += LogAmplitudeMean( data, 0,1 );
			strInfo += LogAmplitudeMean( data, 1,1 );
			strInfo += "\n";
			strInfo += "\n";
			strInfo += ( "PMTSoftwareGain(FAM, VIC):" + MathHelper.RoundToSignificantFigures( PMTSoftwareGain[0], 5 ).ToString() + ", " + MathHelper.RoundToSignificantFigures( PMTSoftwareGain[ 1 ], 5 ).ToString() + "\n" );
			strInfo += "\n";
			strInfo += ( "New Instrument Color Compensation Matrix - NOT SCALED:" + NewInstMatrix_16bit[ 0 ].ToString() + "," + NewInstMatrix_16bit[ 1 ].ToString() + "," + NewInstMatrix_16bit[ 2 ].ToString() + "," + NewInstMatrix_16bit[ 3 ].ToString() + "\n" );
			strInfo += LogAmplitudeMeanCorrectedNotScaled( 0,0, ampMeanCorrectedNotScaled );
			strInfo += LogAmplitudeMeanCorrectedNotScaled( 1,0, ampMeanCorrectedNotScaled );
			strInfo += LogAmplitudeMeanCorrectedNotScaled( 0,1, ampMeanCorrectedNotScaled );
			strInfo += LogAmplitudeMeanCorrectedNotScaled( 1,1, ampMeanCorrectedNotScaled );

			strInfo += "\n";
			strInfo += "\n";
			strInfo += ( "New Instrument Color Compensation Matrix:" + ScaledInstMatrix_16bit[ 0 ].ToString() + "," + ScaledInstMatrix_16bit[ 1 ].ToString() + "," + ScaledInstMatrix_16bit[ 2 ].ToString() + "," + ScaledInstMatrix_16bit[ 3 ].ToString() + "\n" );
			strInfo += LogAmplitudeMeanCorrectedAndScaled( 0,0, ampMeanCorrectedAndScaled );
			strInfo += LogAmplitudeMeanCorrectedAndScaled( 1,0, ampMeanCorrectedAndScaled );
			strInfo += LogAmplitudeMeanCorrectedAndScaled( 0,1, ampMeanCorrectedAndScaled );
			strInfo += LogAmplitudeMeanCorrectedAndScaled( 1,1, ampMeanCorrectedAndScaled );
			strInfo += "\n";

			// The returned matrix is the scaled one; the unscaled matrix appears only in strInfo.
			return new ColorCompensationMatrix( _dyeSet, ScaledInstMatrix_16bit, false );
		}
	}
}

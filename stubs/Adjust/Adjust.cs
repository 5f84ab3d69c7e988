// Stand-in for the Adjust SDK (com.adjust.sdk): tracking. Nothing is sent anywhere; the SDK
// records the configuration it was started with and each event it is told of, and logs them.
using System.Collections.Generic;
using UnityEngine;

namespace com.adjust.sdk
{
	public enum AdjustEnvironment
	{
		Production,
	}

	public enum AdjustLogLevel
	{
		Info,
	}

	public class AdjustConfig
	{
		public readonly string appToken;
		public readonly AdjustEnvironment environment;
		public AdjustLogLevel logLevel = AdjustLogLevel.Info;

		public AdjustConfig(string appToken, AdjustEnvironment environment)
		{
			this.appToken = appToken;
			this.environment = environment;
		}

		public void setLogLevel(AdjustLogLevel logLevel)
		{
			this.logLevel = logLevel;
		}
	}

	public class AdjustEvent
	{
		public readonly string eventToken;
		public double revenue;
		public string currency;

		public AdjustEvent(string eventToken)
		{
			this.eventToken = eventToken;
		}

		public void setRevenue(double amount, string currency)
		{
			this.revenue = amount;
			this.currency = currency;
		}
	}

	public static class Adjust
	{
		static AdjustConfig sConfig;
		static readonly List<AdjustEvent> sEvents = new List<AdjustEvent>();

		/// <summary>The configuration the SDK was started with, or null before start.</summary>
		public static AdjustConfig StartedConfig { get { return sConfig; } }

		/// <summary>Every event tracked, oldest first.</summary>
		public static IList<AdjustEvent> TrackedEvents { get { return sEvents.AsReadOnly(); } }

		public static void start(AdjustConfig adjustConfig)
		{
			sConfig = adjustConfig;
			Debug.Log("Adjust: started, environment " + adjustConfig.environment);
		}

		public static void trackEvent(AdjustEvent adjustEvent)
		{
			if (adjustEvent == null) return;
			sEvents.Add(adjustEvent);
			Debug.Log("Adjust: event " + adjustEvent.eventToken
				+ (adjustEvent.currency != null ? " revenue " + adjustEvent.revenue + " " + adjustEvent.currency : string.Empty));
		}
	}
}

/*
 * Converts between DateTime and whole Unix seconds from a UTC epoch, and wraps requests that fetch
 * the current time, add a timer for an owner or cancel this timer, each built and executed at once
 * with an optional tag.
 */
using UnityEngine;
using System;

namespace Miveria
{
	public class Timer {
		public static readonly DateTime UNIX_EPOC = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		public static DateTime ConvertToDateTime (double timestamp) {
			DateTime time = UNIX_EPOC;
			time = time.AddSeconds(timestamp);
			return time;
		}

		public static long ConvertToUnixTime (DateTime datetime) {
			TimeSpan temp = datetime - UNIX_EPOC;
			// The cast truncates toward zero, so 90.7 seconds past the epoch yields 90.
			return (long) temp.TotalSeconds;
		}

		public static void GetCurrentTime (string TAG = null) {
			CurrentTimeRequest request = new CurrentTimeRequest (TAG);
			request.Execute ();
		}

		public static void AddTimer (PBUser owner, long interval, TimerType type = TimerType.TIMER_PERIODIC, string TAG = null) {
			TimerAddRequest request = new TimerAddRequest (owner, interval, type, TAG);
			request.Execute ();
		}

		public void Cancel (string TAG = null) {
			TimerCancelRequest request = new TimerCancelRequest (this, TAG);
			request.Execute ();
		}

		public PBUser owner;
		public string timer_id;
		public long timestamp;
		public TimerType type = TimerType.TIMER_ONE_SHOT;
	}
}

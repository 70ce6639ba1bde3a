/*
 * Describes a span of time, from StartDate to EndDate, during which a timer may not fire, along
 * with an ID that can only be read once one has been assigned. An ID of zero means "not set", so a
 * period built with the public constructor throws on Id until an ID is supplied through the
 * internal constructor or the internal setter.
 */
using System;

namespace Tizen.TV.Application {
  /// <summary>
  /// This class represents a time period in which the timer can not fire.
  /// </summary>
  /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
  public class TvTimerDisablePeriod {
    /// <summary>
    /// Zero is the "not set" marker that the Id getter checks, so a real period ID is expected to
    /// be nonzero.
    /// </summary>
    private int id = 0;

    /// <summary>
    /// Constructor of TvTimerDisablePeriod
    ///Trying to enable the timer within disable period would fail.
    /// </summary>
    /// <param name="startDate">Start time of the disable period</param>
    /// <param name="endDate">End time of the disable period</param>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public TvTimerDisablePeriod(DateTime startDate, DateTime endDate) {
      StartDate = startDate;
      EndDate = endDate;
      this.id = 0;
    }

    /// <summary>
    /// Chains to the public constructor to store the dates, then overwrites the zero ID that
    /// constructor left.
    /// </summary>
    internal TvTimerDisablePeriod(DateTime startDate, DateTime endDate, int id) : this(startDate, endDate) {
      this.id = id;
    }

    /// <summary>
    /// Gets the ID of the disable period.
    /// </summary>
    /// <exception cref="Exception">The period is not set</exception>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public int Id {
      get {
        // An exception here means the period never received an ID.
        if (this.id == 0) {
          throw new Exception("Period is not set");
        }
        return this.id;
      }
      internal set => this.id = value;
    }

    /// <summary>
    /// Gets the start date of the disable period.
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public DateTime StartDate { get; private set; }

    /// <summary>
    /// Gets the end date of the disable period.
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public DateTime EndDate { get; private set; }
  }
}

/*
 * Tracks one activity's lifecycle: its current state, a destination state, and the visibility and
 * top-of-stack flags that decide where it should go. UpdateDestination turns an application state
 * plus those flags into a destination state. ExecuteTransitionEvent maps a source and next state
 * to exactly one of five handlers through InvokeEventHandler. Each handler accepts only one
 * subscriber at a time. Start and Stop change the flags and the manager's stack, then have the
 * manager move the activities toward their new destinations.
 */
using System;

namespace Tizen.TV.Application {

  internal class UIActivityImpl {

    internal delegate void ActivityDelegator();

    /// <summary>
    /// Stays Stopped until the manager moves the activity through its transitions.
    /// </summary>
    private Activity.ActivityState currentState = Activity.ActivityState.Stopped;
    /// <summary>
    /// Written by UpdateDestination or the DestinationState setter and only read back through
    /// DestinationState.
    /// </summary>
    private Activity.ActivityState destinationState = Activity.ActivityState.Stopped;
    private string id = null;

    public UIActivityImpl(string id) {
      this.id = id;
      this.IsTopOfStartedStack = false;
      this.IsVisible = false;
    }

    /// <summary>
    /// Start event handler of activity
    /// </summary>
    private event ActivityDelegator startHandler = null;

    /// <summary>
    /// Activate event handler of activity
    /// </summary>
    private event ActivityDelegator activateHandler = null;

    /// <summary>
    /// Deactivate event handler of activity
    /// </summary>
    private event ActivityDelegator deactivateHandler = null;

    /// <summary>
    /// Stop event handler of activity
    /// </summary>
    private event ActivityDelegator stopHandler = null;

    /// <summary>
    /// Pause event handler of activity
    /// </summary>
    private event ActivityDelegator pauseHandler = null;

    /// <summary>
    /// Gets the ID of the activity
    /// </summary>
    public string Id => id;

    /// <summary>
    /// Gets and Sets the activity state
    /// </summary>
    public Activity.ActivityState State {
      get {
        return currentState;
      }
      internal set {
        currentState = value;
      }
    }

    /// <summary>
    /// Gets and Sets the destination activity state
    /// </summary>
    internal Activity.ActivityState DestinationState {
      get {
        return destinationState;
      }
      set {
        destinationState = value;
      }
    }

    /// <summary>
    /// Indicates whether the activity is the top of the started stack or not
    /// </summary>
    public bool IsTopOfStartedStack { get; internal set; }

    /// <summary>
    /// Indicates whether the activity is visible or not
    /// </summary>
    public bool IsVisible { get; internal set; }

    /// <summary>
    /// Activate event
    /// </summary>
    internal event ActivityDelegator ActivateHandler {
      add {
        // Each lifecycle event holds at most one subscriber, so a second add throws
        // InvalidOperationException instead of chaining, and the first must be removed before
        // replacing it. Remove is a no-op when nothing is registered; the other four events follow
        // the same rule.
        if (activateHandler != null) {
          throw new InvalidOperationException("Already activateHandler registered");
        }
        activateHandler += value;
      }
      remove {
        if (activateHandler != null) {
          activateHandler -= value;
        }
      }
    }

    /// <summary>
    /// Deactivate event
    /// </summary>
    internal event ActivityDelegator DeactivateHandler {
      add {
        if (deactivateHandler != null) {
          throw new InvalidOperationException("Already deactivateHandler registered");
        }
        deactivateHandler += value;
      }
      remove {
        if (deactivateHandler != null) {
          deactivateHandler -= value;
        }
      }
    }

    /// <summary>
    /// Activity's start event
    /// </summary>
    internal event ActivityDelegator StartHandler {
      add {
        if (startHandler != null) {
          throw new InvalidOperationException("Already startHandler registered");
        }
        startHandler += value;
      }
      remove {
        if (startHandler != null) {
          startHandler -= value;
        }
      }
    }

    /// <summary>
    /// Activity's stop event
    /// </summary>
    internal event ActivityDelegator StopHandler {
      add {
        if (stopHandler != null) {
          throw new InvalidOperationException("Already stopHandler registered");
        }
        stopHandler += value;
      }
      remove {
        if (stopHandler != null) {
          stopHandler -= value;
        }
      }
    }

    /// <summary>
    /// Activity's pause event
    /// </summary>
    internal event ActivityDelegator PauseHandler {
      add {
        if (pauseHandler != null) {
          throw new InvalidOperationException("Already pauseHandler registered");
        }
        pauseHandler += value;
      }
      remove {
        if (pauseHandler != null) {
          pauseHandler -= value;
        }
      }
    }

    /// <summary>
    /// Fires at most one handler and does not update currentState. Entering Activated, Paused or
    /// Stopped fires that state's own handler whatever the source; a next state of Started, or any
    /// other value, fires nothing.
    /// </summary>
    internal void ExecuteTransitionEvent(Activity.ActivityState srcState, Activity.ActivityState nextState) {
      switch (nextState) {
        case Activity.ActivityState.Activated:
          InvokeEventHandler(Activity.ActivityState.Activated);
          break;
        // Deactivated is reached both on the way up and on the way down: Stopped or Paused to
        // Deactivated fires the start handler, Activated to Deactivated fires the deactivate
        // handler, and Deactivated to Deactivated fires nothing.
        case Activity.ActivityState.Deactivated:
          switch (srcState) {
            case Activity.ActivityState.Stopped:
              InvokeEventHandler(Activity.ActivityState.Started);
              break;
            case Activity.ActivityState.Activated:
              InvokeEventHandler(Activity.ActivityState.Deactivated);
              break;
            case Activity.ActivityState.Paused:
              InvokeEventHandler(Activity.ActivityState.Started);
              break;
          }
          break;
        case Activity.ActivityState.Paused:
          InvokeEventHandler(Activity.ActivityState.Paused);
          break;
        case Activity.ActivityState.Stopped:
          InvokeEventHandler(Activity.ActivityState.Stopped);
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// For example, on Resumed a visible activity at the top of the started stack aims for
    /// Activated, a visible one lower down aims for Deactivated, and a hidden one aims for Paused.
    /// Application states other than the three listed leave the destination unchanged.
    /// </summary>
    internal void UpdateDestination(TizenUIApplication.ApplicationState state) {
      switch (state) {
        case TizenUIApplication.ApplicationState.Resumed:
          if (IsVisible) {
            if (IsTopOfStartedStack) {
              destinationState = Activity.ActivityState.Activated;
            } else {
              destinationState = Activity.ActivityState.Deactivated;
            }
          } else {
            destinationState = Activity.ActivityState.Paused;
          }
          break;
        case TizenUIApplication.ApplicationState.Paused:
          destinationState = Activity.ActivityState.Paused;
          break;
        case TizenUIApplication.ApplicationState.Terminated:
          destinationState = Activity.ActivityState.Stopped;
          break;
      }
    }

    /// <summary>
    /// Start the activity
    /// </summary>
    public void Start() {
      // Pushes this activity onto the manager's stack before marking it visible, then lets the
      // manager move it for the current application state.
      UIActivityManager.GetInstance().AddManagedStackOnTop(this);
      this.IsVisible = true;
      UIActivityManager.GetInstance().UpdateStates();
    }

    /// <summary>
    /// Stop the activity
    /// </summary>
    public void Stop() {
      // Takes this activity off the stack (the next one becomes the top), clears both flags that
      // UpdateDestination reads, and moves it to Stopped.
      UIActivityManager.GetInstance().RemoveManagedStack(this);
      this.IsTopOfStartedStack = false;
      this.IsVisible = false;
      this.DestinationState = Activity.ActivityState.Stopped;
      UIActivityManager.GetInstance().MoveToDestination(this);
      UIActivityManager.GetInstance().UpdateStates();
    }

    /// <summary>
    /// Invoke event handler
    /// </summary>
    /// <param name="activityState"> state of activity </param>
    protected virtual void InvokeEventHandler(Activity.ActivityState activityState) {
      // ExecuteTransitionEvent passes only the five listed states. A missing subscriber is skipped
      // silently, and any other state throws ArgumentException.
      switch (activityState) {
        case Activity.ActivityState.Activated:
          activateHandler?.Invoke();
          break;
        case Activity.ActivityState.Deactivated:
          deactivateHandler?.Invoke();
          break;
        case Activity.ActivityState.Started:
          startHandler?.Invoke();
          break;
        case Activity.ActivityState.Stopped:
          stopHandler?.Invoke();
          break;
        case Activity.ActivityState.Paused:
          pauseHandler?.Invoke();
          break;
        default:
          throw new ArgumentException("Unsupported type of handler was requested");
      }
    }
  }
}

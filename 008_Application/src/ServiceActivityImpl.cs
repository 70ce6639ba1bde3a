/*
 * Tracks a service activity's lifecycle as a current state and a requested destination state, and
 * moves toward that destination one step at a time by running registered callbacks. Start, Stop
 * and Pause only record the destination and pass the object to ServiceActivityManager through
 * AddStartedActivityList. ExecuteTransitionEvent then performs a single step: it invokes one of
 * the start, pause or stop handlers and updates State after that handler returns. Each handler
 * slot accepts one subscriber at a time. A separate table class maps a current state and a
 * destination among Stopped, Deactivated, Activated and Paused to the next state to enter.
 */
using

System;

using

System.Collections.Generic;

using

Tizen;

namespace

Tizen.TV.Application
{

internal

class

UIActivityStateMachine
{

/// <summary>
/// Outer key is the current state and inner key is the destination; the value is the next single
/// state to enter. The static inner tables are initialized before this instance field, so the
/// references are already filled in.
/// </summary>
private

Dictionary<

Activity

.

ActivityState

,

Dictionary<

Activity

.

ActivityState

,

Activity

.

ActivityState

>> nextStateMachine =

new

Dictionary<

Activity

.

ActivityState

,

Dictionary<

Activity

.

ActivityState

,

Activity

.

ActivityState

>>(){

{

Activity

.

ActivityState

.

Stopped

,

stoppedDictionary

},

{

Activity

.

ActivityState

.

Deactivated

,

deactivatedDictionary

},

{

Activity

.

ActivityState

.

Activated

,

activatedDictionary

},

{

Activity

.

ActivityState

.

Paused

,

pausedDictionary

},

};

/// <summary>
/// From Stopped, every destination other than Stopped passes through Deactivated first.
/// </summary>
private

static Dictionary<

Activity

.

ActivityState

,

Activity

.

ActivityState

> stoppedDictionary =

new

Dictionary<

Activity

.

ActivityState

,

Activity

.

ActivityState

>(){

{

Activity

.

ActivityState

.

Stopped

,

Activity

.

ActivityState

.

Stopped

},

{

Activity

.

ActivityState

.

Deactivated

,

Activity

.

ActivityState

.

Deactivated

},

{

Activity

.

ActivityState

.

Activated

,

Activity

.

ActivityState

.

Deactivated

},

{

Activity

.

ActivityState

.

Paused

,

Activity

.

ActivityState

.

Deactivated

},

};

private

static Dictionary<

Activity

.

ActivityState

,

Activity

.

ActivityState

> deactivatedDictionary =

new

Dictionary<

Activity

.

ActivityState

,

Activity

.

ActivityState

>(){

{

Activity

.

ActivityState

.

Stopped

,

Activity

.

ActivityState

.

Paused

},

{

Activity

.

ActivityState

.

Deactivated

,

Activity

.

ActivityState

.

Deactivated

},

{

Activity

.

ActivityState

.

Activated

,

Activity

.

ActivityState

.

Activated

},

{

Activity

.

ActivityState

.

Paused

,

Activity

.

ActivityState

.

Paused

},

};

private

static Dictionary<

Activity

.

ActivityState

,

Activity

.

ActivityState

> pausedDictionary =

new

Dictionary<

Activity

.

ActivityState

,

Activity

.

ActivityState

>(){

{

Activity

.

ActivityState

.

Stopped

,

Activity

.

ActivityState

.

Stopped

},

{

Activity

.

ActivityState

.

Deactivated

,

Activity

.

ActivityState

.

Deactivated

},

{

Activity

.

ActivityState

.

Activated

,

Activity

.

ActivityState

.

Deactivated

},

{

Activity

.

ActivityState

.

Paused

,

Activity

.

ActivityState

.

Paused

},

};

private

static Dictionary<

Activity

.

ActivityState

,

Activity

.

ActivityState

> activatedDictionary =

new

Dictionary<

Activity

.

ActivityState

,

Activity

.

ActivityState

>(){

{

Activity

.

ActivityState

.

Stopped

,

Activity

.

ActivityState

.

Deactivated

},

{

Activity

.

ActivityState

.

Deactivated

,

Activity

.

ActivityState

.

Deactivated

},

{

Activity

.

ActivityState

.

Activated

,

Activity

.

ActivityState

.

Activated

},

{

Activity

.

ActivityState

.

Paused

,

Activity

.

ActivityState

.

Deactivated

},

};

public

UIActivityStateMachine

(

)

{

}

public

Activity

.

ActivityState GetNextActivityState

(

Activity

.

ActivityState currentState

,

Activity

.

ActivityState destinationState

)

{

// Lookups chain. For example, current Stopped with destination Activated gives Deactivated, and a
// second call with Deactivated and Activated gives Activated. A state outside the four keys, such
// as Started, makes the indexer throw KeyNotFoundException.
Activity

.

ActivityState ret = nextStateMachine[currentState][destinationState];

return ret;

}

}

internal

class

ServiceActivityImpl

{

private

const string LogTag =

"Tizen.TV.Application";

// Event handler feature.

internal

delegate

void

ActivityDelegator

(

);

/// <summary>
/// These backing delegates start as null, and the accessors below keep each of them to at most one
/// subscriber.
/// </summary>
private

event ActivityDelegator startHandler =

null;

private

event ActivityDelegator stopHandler =

null;

private

event ActivityDelegator pauseHandler =

null;

/// <summary>
/// Both states start as Stopped, so a new instance has nothing pending until Start or Pause changes
/// the destination.
/// </summary>
private Activity

.

ActivityState currentState =

Activity

.

ActivityState

.

Stopped;

private Activity

.

ActivityState destinationState =

Activity

.

ActivityState

.

Stopped;

private string id =

null;

public ServiceActivityImpl

(

string id

)

{

this.id = id;

}

public

string Id

{

get

{

return id;

}

}

public Activity

.

ActivityState State

{

get

{

return currentState;

}

internal

set

{

currentState =

value

;

}

}

internal Activity

.

ActivityState DestinationState

{

get

{

return destinationState;

}

set

{

destinationState =

value

;

}

}

internal

event ActivityDelegator StartHandler

{

add

{

// A second registration throws InvalidOperationException instead of combining delegates.
// ServiceActivity's constructor subscribes once to each slot.
if (startHandler !=

null

)

{

throw

new

InvalidOperationException

(

"Already startHandler registered"

);

}

startHandler +=

value

;

}

remove

{

// Removing a handler when none is registered does nothing.
if (startHandler !=

null

)

{

startHandler -=

value

;

}

}

}

internal

event ActivityDelegator StopHandler

{

add

{

if (stopHandler !=

null

)

{

throw

new

InvalidOperationException

(

"Already stopHandler registered"

);

}

stopHandler +=

value

;

}

remove

{

if (stopHandler !=

null

)

{

stopHandler -=

value

;

}

}

}

internal

event ActivityDelegator PauseHandler

{

add

{

if (pauseHandler !=

null

)

{

throw

new

InvalidOperationException

(

"Already pauseHandler registered"

);

}

pauseHandler +=

value

;

}

remove

{

if (pauseHandler !=

null

)

{

pauseHandler -=

value

;

}

}

}

/// <summary>
/// Each call advances one step along Stopped, Started, Paused, Stopped, so a destination two steps
/// away needs two calls. For example, srcState Started with nextState Stopped runs the pause
/// handler and State becomes Paused; a later call with Paused and Stopped runs the stop handler. A
/// nextState of Started always runs the start handler, and pairs not listed, such as Stopped to
/// Stopped, do nothing.
/// </summary>
internal

void

ExecuteTransitionEvent

(

Activity

.

ActivityState srcState

,

Activity

.

ActivityState nextState

)

{

switch

(nextState)

{

case

Activity

.

ActivityState

.

Started

:

InvokeEventHandler

(

Activity

.

ActivityState

.

Started

);

break

;

case

Activity

.

ActivityState

.

Paused

:

switch

(srcState)

{

// Going from Stopped toward Paused enters Started first, not Paused.
case

Activity

.

ActivityState

.

Stopped

:

InvokeEventHandler

(

Activity

.

ActivityState

.

Started

);

break

;

case

Activity

.

ActivityState

.

Started

:

InvokeEventHandler

(

Activity

.

ActivityState

.

Paused

);

break

;

}

break

;

case

Activity

.

ActivityState

.

Stopped

:

switch

(srcState)

{

case

Activity

.

ActivityState

.

Started

:

InvokeEventHandler

(

Activity

.

ActivityState

.

Paused

);

break

;

case

Activity

.

ActivityState

.

Paused

:

InvokeEventHandler

(

Activity

.

ActivityState

.

Stopped

);

break

;

}

break

;

}

}

internal

void

UpdateDestination

(

TVServiceApplication

.

ApplicationState state

)

{

// Only termination changes the destination; any other application state leaves it unchanged.
if (state == TVServiceApplication

.

ApplicationState

.

Terminated

)

{

destinationState = Activity

.

ActivityState

.

Stopped;

}

}

/// <summary>

/// Changes state to started if it was initially stopped. Otherwise does nothing.

/// </summary>

public

void

Start

(

)

{

// While the application is terminated, the request is only logged, and neither the destination nor
// the manager's list changes.
if (ServiceActivityManager

.

GetInstance

(

).ApplicationState == TVServiceApplication

.

ApplicationState

.

Terminated

)

{

Log.Info (LogTag,

"Start cannot be requested on terminated application");

}

else

{

DestinationState = Activity

.

ActivityState

.

Started;

ServiceActivityManager

.

GetInstance

(

).AddStartedActivityList (this);

}

}

/// <summary>

/// Changes state to stopped if it was initially started or paused. Otherwise does nothing.

/// </summary>

public

void

Stop

(

)

{

// Unlike Start and Pause, Stop has no terminated check, so it is still recorded after termination.
DestinationState = Activity

.

ActivityState

.

Stopped;

ServiceActivityManager

.

GetInstance

(

).AddStartedActivityList (this);

}

/// <summary>

/// Changes state to paused if it was initially started. Otherwise does nothing.

/// </summary>

public

void

Pause

(

)

{

if (ServiceActivityManager

.

GetInstance

(

).ApplicationState == TVServiceApplication

.

ApplicationState

.

Terminated

)

{

Log.Info (LogTag,

"Pause cannot be requested on terminated application");

}

else

{

DestinationState = Activity

.

ActivityState

.

Paused;

ServiceActivityManager

.

GetInstance

(

).AddStartedActivityList (this);

}

}

protected

virtual

void

InvokeEventHandler

(

Activity

.

ActivityState activityState

)

{

switch

(activityState)

{

// The handler runs before State is assigned, so code inside the callback still reads the previous
// state. If the handler throws, State is left unchanged.
case

Activity

.

ActivityState

.

Started

:

if (startHandler !=

null

)

startHandler (

);

State = Activity

.

ActivityState

.

Started;

break

;

case

Activity

.

ActivityState

.

Stopped

:

if (stopHandler !=

null

)

stopHandler (

);

State = Activity

.

ActivityState

.

Stopped;

break

;

case

Activity

.

ActivityState

.

Paused

:

if (pauseHandler !=

null

)

pauseHandler (

);

State = Activity

.

ActivityState

.

Paused;

break

;

// Deactivated, Activated or any other value throws ArgumentException.
default

:

throw

new

ArgumentException

(

"Unsupported type of handler was requested"

);

}

}

}

}

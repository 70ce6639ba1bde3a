using

System;

using

Tizen;

namespace

Tizen.TV.Application
{

/// <summary>

///This class is the core of ServiceActivity. It has the service state transitions, and lifecycle events.

/// </summary>

public

class

ServiceActivity

:

Activity
{

private

const string LogTag =

"Tizen.TV.Application";

private ServiceActivityImpl activityImpl =

null;

/// <summary>

/// ServiceActivity's Constructor

/// </summary>

/// <param name="id">ServiceActivity's ID</param>

public

ServiceActivity

(

string id

)

:

base

(

id

)

{

activityImpl =

new

ServiceActivityImpl

(

id

);

activityImpl.StartHandler +=

new

ServiceActivityImpl.ActivityDelegator

(

OnStart

);

activityImpl.PauseHandler +=

new

ServiceActivityImpl.ActivityDelegator

(

OnPause

);

activityImpl.StopHandler +=

new

ServiceActivityImpl.ActivityDelegator

(

OnStop

);

}

internal ServiceActivityImpl Impl

{

get

{

return activityImpl;

}

}

/// <summary>

/// ServiceActivity's state

/// </summary>

new

public ActivityState State

{

get

{

return activityImpl.State;

}

internal

set

{

activityImpl.State =

value

;

}

}

/// <summary>

/// Starts ServiceActivity

/// </summary>

/// <remarks>This method starts ServiceActivity.<br/>This method invokes ServiceActivity’s OnStart method when ActivityState is transitioned to Started state</remarks>

public

override

void

Start

(

)

{

activityImpl.Start ();

Log.Info (LogTag, "[" + Id +

"] Start is requested");

}

/// <summary>

/// Stops ServiceActivity

/// </summary>

/// <remarks>This method stops ServiceActivity.<br/>This method invokes ServiceActivity’s OnStop method when ActivityState is transitioned to Stopped state</remarks>

public

override

void

Stop

(

)

{

activityImpl.Stop ();

Log.Info (LogTag,

"[" + Id +

"] Stop is requested");

}

/// <summary>

/// Pauses ServiceActivity

/// </summary>

/// <remarks>This method pauses ServiceActivity.<br/>This method invokes ServiceActivity’s OnPause method when ActivityState is transitioned to Paused state</remarks>

public

virtual

void

Pause

(

)

{

activityImpl.Pause ();

Log.Info (LogTag,

"[" + Id +

"] Pause is requested");

}

/// <summary>

/// Lifecycle event handler.

/// </summary>

/// <remarks>All application business logic is expected to be in the method overridden by inheritance.</remarks>

protected

override

void

OnStart

(

)

{

Log.Info (LogTag,

"[" + Id +

"] base.OnStart() is called");

base.OnStart();

Log.Info (LogTag,

"[" + Id +

"] base.OnStart() is done");

}

/// <summary>

/// Lifecycle event handler.

/// </summary>

/// <remarks>All application business logic is expected to be in the method overridden by inheritance.</remarks>

protected

override

void

OnPause

(

)

{

Log.Info (LogTag,

"[" + Id +

"] base.OnPause() is called");

base.OnPause();

Log.Info (LogTag,

"[" + Id +

"] base.OnPause() is done");

}

/// <summary>

/// Lifecycle event handler.

/// </summary>

/// <remarks>All application business logic is expected to be in the method overridden by inheritance.</remarks>

protected

override

void

OnStop

(

)

{

Log.Info (LogTag,

"[" + Id +

"] base.OnStop() is called");

base.OnStop();

Log.Info (LogTag,

"[" + Id +

"] base.OnStop() is done");

}

}

}

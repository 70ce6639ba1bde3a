using

System;

using

System.Collections.Generic;

using

System.Linq;

using

System.Runtime.InteropServices;

using

Tizen.Applications;

namespace

Tizen.TV.Application
{

internal

class

AppControlUri

{

private string uri =

null;

private string scheme =

null;

public

AppControlUri

(

string uri

)

{

this.uri = uri;

string[] split = uri.Split (

':'

);

scheme = split[

0

];

}

internal

string Scheme

{

get

{

return scheme;

}

}

}

public

class

TVServiceApplication

:

ServiceApplication
{

private

const string LogTag =

"Tizen.TV.Application"

;

private

bool

disposed =

false

;

private ServiceActivityManager activityManager =

null

;

internal

enum

ApplicationState

{

Idle,

Created,

Terminated

}

private ApplicationState state = ApplicationState

.

Idle;

public

TVServiceApplication

(

)

{

Log.Info (LogTag,

"TVServiceApplication"

);

activityManager = ServiceActivityManager

.

CreateInstance

(

);

state = ApplicationState

.

Idle;

}

internal ServiceActivityManager ActivityManager

{

get

{

return activityManager;

}

}

internal

ApplicationState State

{

get

{

return state;

}

}

/// <summary>

/// Dispose.

/// </summary>

/// <remarks>Dispose in child class when overwriting.</remarks>

protected

override

void Dispose

(

bool disposing

)

{

Log.Info (LogTag,

"TVServiceApplication Dispose"

);

if (disposed)

return

;

if (disposing)

{

ActivityManager.

Dispose

();

}

disposed =

true

;

base

.

Dispose

(disposing);

}

/// <summary>

/// Runs the application and logs a failure instead of throwing it.

/// </summary>

public

override

void Run

(

string[] args

)

{

Log.Debug (LogTag,

"Run is called"

);

try

{

base

.

Run

(args);

}

catch (Exception e)

{

Log.Error (LogTag,

"Run Failed : "

+ e.Message);

}

}

/// <summary>

/// This method is called when the application is created.

/// </summary>

protected

override

void OnCreate

(

)

{

Log.Debug (LogTag,

"OnCreate is called"

);

base

.

OnCreate

(

);

state = ApplicationState

.

Created;

ActivityManager.ApplicationState = state;

Log.Debug (LogTag,

"OnCreate is done"

);

}

/// <summary>

/// This method is called when the application is launching on the request from remote client.

/// </summary>

protected

override

void OnAppControlReceived

(

AppControlReceivedEventArgs e

)

{

Log.Debug (LogTag,

"OnAppControlReceived is called"

);

base

.

OnAppControlReceived

(e);

//Run when the activity manager is not running yet

if (ActivityManager.IsRunning ==

false

)

{

activityManager.Run

(

);

}

Log.Debug (LogTag,

"OnAppControlReceived is done"

);

}

/// <summary>

/// OnTerminate is called when termination of application.

/// </summary>

protected

override

void OnTerminate

(

)

{

Log.Info (LogTag,

"OnTerminate is called"

);

state = ApplicationState

.

Terminated;

ActivityManager.ApplicationState = state;

ActivityManager.UpdateStates

(

);

ActivityManager.

Stop

();

base

.

OnTerminate

(

);

Log.Info (LogTag,

"OnTerminate is done"

);

}

}

}

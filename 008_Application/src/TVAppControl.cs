using

System;

using

System.Collections.Generic;

using

System.IO;

using

System.Linq;

using

System.Text;

using

Tizen.Applications;

namespace

Tizen.TV.Application
{

/// <summary>

/// TVAppControl, which provides methods for sending requests,

/// retrieving available application IDs matching a request, and

/// setting the activity's launching mode for launching requests.

/// </summary>

public

class

TVAppControl

:

AppControl
{

private string activityId;

private string filePath =

null;

private string directory =

null;

/// <summary>

/// Constructor.

/// </summary>

public

TVAppControl

(

)

{

directory =

"/opt/usr/home/owner/TargetDebug/"

;

filePath = directory +

"tizen.tv.application.activity.db"

;

}

/// <summary>

/// The ActivityId is used to pass an available activity as a part of launch-request.

/// </summary>

public

string ActivityId

{

get

{

return activityId;

}

set

{

activityId =

value

;

}

}

internal

void

ConnectDB

(

string filePath

)

{

}

internal

void

ConnectDB

(

)

{

ConnectDB (filePath);

}

internal

void

DisconnectDB

(

)

{

}

/// <param name="packageId">Valid package Id</param>

public

void

SetSharedActivity

(

string packageId

)

{

}

/// <summary>

/// Provides an enumerable list of applications matching the app-control.

/// </summary>

new

public

static

IEnumerable<string> GetMatchedApplicationIds

(

AppControl control

)

{

if (control ==

null

)

{

return

null

;

}

SortedSet<string> matchIds =

new

SortedSet<string>

(

);

if (control.Operation ==

"http://tizen.org/appcontrol/operation/default"

)

{

if (control.ApplicationId!=

null

)

{

matchIds.Add (control.ApplicationId);

}

return

matchIds;

}

TVAppControl tvControl =

new

TVAppControl

(

);

tvControl.ConnectDB (

);

tvControl.DisconnectDB (

);

IEnumerable<string> matchedId = AppControl

.

GetMatchedApplicationIds

(

control);

matchedId = matchIds

.

Concat(matchedId);

return

matchedId;

}

/// <summary>

/// Sends a launch request to a given application

/// (if the given ApplicationId is set) or to an application which registered itself

/// to reply to the launch request (if the given ApplicationId is not set). If a

/// launch callback is set to this method, this will expect the callback to be

/// called if receiving reply is expected.

///

/// Privileges to launch an application are defined for each application in the

/// application's manifest. See the details from <see cref="Tizen.Applications.LaunchAppControl" />

/// </summary>

new

public

static

void

SendLaunchRequest

(

AppControl launchRequest

)

{

SendLaunchRequest

(launchRequest, (AppControlReplyCallback)

null

);

}

/// <summary>

/// Sends a launch request to a given application

/// (if the given ApplicationId is set) or to an application which registered itself

/// to reply to the launch request (if the given ApplicationId is not set). If a

/// launch callback is set to this method, this will expect the callback to be

/// called if receiving reply is expected.

///

/// Privileges to launch an application are defined for each application in the

/// application's manifest. See the details from <see cref="Tizen.Applications.LaunchAppControl" />

/// </summary>

/// <exception cref="NotSupportedException"> Thrown when the system does not support the launch operation. </exception>

/// <exception cref="UnauthorizedAccessException"> Thrown when the caller does not have the privilege to launch an application. </exception>

new

public

static

void

SendLaunchRequest

(

AppControl launchRequest,

AppControlReplyCallback replyAfterLaunching

)

{

IEnumerable<string> matchedList = GetMatchedApplicationIds

(

launchRequest);

if (matchedList

.

Count (

)

>

0)

{

launchRequest.ApplicationId = matchedList.First (

);

launchRequest.Operation =

"http://tizen.org/appcontrol/operation/default"

;

}

AppControl

.

SendLaunchRequest

(launchRequest, replyAfterLaunching);

}

}

}

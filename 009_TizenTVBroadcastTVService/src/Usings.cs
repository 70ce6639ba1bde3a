// The bridges' calls name the IPC layer, their function codes, value types and collections without each file importing them.
global using System;
global using System.Collections.Generic;
global using Tizen.TV.Broadcast.TVService.Types;
global using Tizen.TV.Broadcast.TVService.API.FunctionCode;
global using Tizen.TV.Broadcast.TVService.Core;

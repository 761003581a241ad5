using System.Runtime.InteropServices;

// The plug-in's option id: the user defined field editor and the plug-in's save ask the server's
// licence provider whether this id is licensed before the custom control is offered or saves.
[assembly: Guid("a0994fa1-42f3-4c40-a576-5170895ff218")]

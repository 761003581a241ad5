/*
 * Implements the three _IVelnerioPlayerUIEvents2_Event events explicitly. Each accessor hands the
 * delegate unchanged to the provider's add_ or remove_ method for the same event, so this part
 * holds no state and the events can be reached only through the interface.
 */
namespace RalneZo
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _IVelnerioPlayerUIEvents2_EventProvider
    {
        event _IVelnerioPlayerUIEvents2_OnVideoLoadedEventHandler _IVelnerioPlayerUIEvents2_Event.OnVideoLoaded { add => add_OnVideoLoaded(value); remove => remove_OnVideoLoaded(value); }
        event _IVelnerioPlayerUIEvents2_OnCutInButtonEventHandler _IVelnerioPlayerUIEvents2_Event.OnCutInButton { add => add_OnCutInButton(value); remove => remove_OnCutInButton(value); }
        event _IVelnerioPlayerUIEvents2_OnCutOutButtonEventHandler _IVelnerioPlayerUIEvents2_Event.OnCutOutButton { add => add_OnCutOutButton(value); remove => remove_OnCutOutButton(value); }
    }
}

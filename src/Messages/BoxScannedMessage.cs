/*
 * Carries one scanned box code, as its Value, through the MVVM Toolkit messenger.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Mobile.Messages;

public class BoxScannedMessage(string boxCode) : ValueChangedMessage<string>(boxCode);

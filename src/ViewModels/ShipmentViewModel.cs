/*
 * Tracks one shipment's status, vehicle number and scanned boxes through properties and commands
 * that the toolkit generates from these fields and methods. Ready and Completed can be set from
 * any state, including null.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Mobile.Application.Models;
using Mobile.Messages;

namespace Mobile.ViewModels;

public partial class ShipmentViewModel : ObservableRecipient, IRecipient<BoxScannedMessage>
{
    [ObservableProperty]
    private DeliveryStatus? _currentStatus;

    [ObservableProperty]
    private string _vehicleNumber;

    [ObservableProperty]
    private string _lastBoxCode;

    [ObservableProperty]
    private int _scannedBoxesCount;

    [RelayCommand]
    private void AssignVehicle()
    {
        // A null, empty or blank vehicle number leaves the status unchanged.
        if (!string.IsNullOrWhiteSpace(VehicleNumber))
            CurrentStatus = DeliveryStatus.Loading;
    }

    [RelayCommand]
    private void MarkDeliveryReady() => CurrentStatus = DeliveryStatus.Ready;

    [RelayCommand]
    private void MarkDeliveryCompleted() => CurrentStatus = DeliveryStatus.Completed;

    /// <summary>
    /// Called by the messenger only while this recipient is registered; each message counts, even
    /// when the same code is repeated.
    /// </summary>
    public void Receive(BoxScannedMessage message)
    {
        LastBoxCode = message.Value;
        ScannedBoxesCount++;
    }
}

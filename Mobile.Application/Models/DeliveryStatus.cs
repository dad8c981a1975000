/*
 * Shipment stages that ShipmentViewModel moves through: Loading, Ready, then Completed.
 */
namespace Mobile.Application.Models;

public enum DeliveryStatus
{
    Loading,
    Ready,
    Completed
}

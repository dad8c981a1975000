/*
 * Displays a shipment view model, set as the binding context, and keeps its IsActive flag true
 * only while the page is on screen.
 */
using Mobile.ViewModels;

namespace Mobile.Views;

public partial class ShipmentPage
{
    private readonly ShipmentViewModel _shipmentViewModel;

    public ShipmentPage(ShipmentViewModel shipmentViewModel)
    {
        // The context is assigned before InitializeComponent, so bindings built from the XAML find
        // the view model at once.
        BindingContext = _shipmentViewModel = shipmentViewModel;

        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        _shipmentViewModel.IsActive = true;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        _shipmentViewModel.IsActive = false;
    }
}

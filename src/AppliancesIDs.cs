/// <summary>
/// Tray_1 is 3, the tray's index in the BBQ street's applianceUpgrade array (BBQKitchenManager
/// reads applianceUpgrade[3] for the same tray; UMApplianceID tray).
/// </summary>
public enum AppliancesIDs
{
	Tray_1 = 3
}

using System.Globalization;
using System.Threading;

/// <summary>
/// Formats and parses numbers and dates the same way on every device, so saved values and
/// number labels do not depend on the user's locale.
/// </summary>
public class LocaleService {

    public LocaleService() {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
    }
}

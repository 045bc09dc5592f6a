/*
 * Declares the handler signature for events carrying CambiaBoleanoEventArgs.
 */
namespace Bralarex.UserControls.Cs
{
    public delegate void CambiaBoleano(object sender, CambiaBoleanoEventArgs e);
}

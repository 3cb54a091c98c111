/*
 * Parameterless callback type for the browser's OnQuit event, matched by TypeIdentifier.
 */
namespace SHDocVw
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.DWebBrowserEvents2_OnQuitEventHandler")]
    public delegate void DWebBrowserEvents2_OnQuitEventHandler();
}

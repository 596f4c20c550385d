/*
 * Turns images into the COM picture type that Office command bars use, either by converting a
 * System.Drawing image or by copying the picture of a built-in command bar button. Conversion goes
 * through a private nested AxHost subclass, because GetIPictureDispFromPicture is a protected
 * static member of AxHost and can only be reached from a derived class.
 */
using Forms = System.Windows.Forms;
using System.Drawing;
using System;

namespace AgendaComercial_AddIn
{
    public class ImageManager
    {
        public static stdole.IPictureDisp Convert(Image image)
        {
            return ImageManagerAxHost.Convert(image);
        }

        /// <summary>
        /// Looks up a button by control ID in the active explorer's command bars and returns its
        /// picture, or null when no button with that ID is found.
        /// </summary>
        public static stdole.IPictureDisp GetPictureFromCommandBar(Microsoft.Office.Interop.Outlook.Application Application, int Id)
        {
            // Missing.Value fills the optional COM parameters of FindControl that are not used
            // here.
            Object missing = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Outlook.Explorer myActiveExplorer = Application.ActiveExplorer();
            Microsoft.Office.Core.CommandBarButton myCommandBarButton = (Microsoft.Office.Core.CommandBarButton)myActiveExplorer.CommandBars.FindControl(
                Microsoft.Office.Core.MsoControlType.msoControlButton, Id, missing, missing);
            if (myCommandBarButton != null)
            {
                return myCommandBarButton.Picture;
            }
            return null;
        }

        /// <summary>
        /// This class is never instantiated; it exists only so that Convert can reach the protected
        /// base helper.
        /// </summary>
        private class ImageManagerAxHost : Forms.AxHost
        {
            private ImageManagerAxHost() : base(null) { }

            public static stdole.IPictureDisp Convert(Image image)
            {
                return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
            }
        }
    }
}

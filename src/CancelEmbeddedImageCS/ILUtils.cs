/*
 * Exports the active document of an Illustrator COM automation server to a Photoshop file through
 * late-bound dynamic calls. Each lookup or creation step is checked for null, and a null at any
 * step skips the export and leaves the result false.
 */
using System;

using System.Windows.Forms;

namespace CancelEmbeddedImageCS
{
    public class ILUtils
    {
        /// <summary>
        /// Returns true only once Export has been called. szPath, dResolution and nImageColorSpace
        /// are passed to the export options unchecked.
        /// </summary>
        public static bool ExportPSD(string szPath, double dResolution, int nImageColorSpace)
        {
            bool success = false;
            // The ProgID names one registered version; if it is not registered, GetTypeFromProgID
            // returns null and the method returns false.
            Type IllustratorAppType = Type.GetTypeFromProgID("Illustrator.Application.27");
            if (IllustratorAppType != null)
            {
                dynamic CAIObject = Activator.CreateInstance(IllustratorAppType);
                if (CAIObject != null)
                {
                    dynamic CAIDocument = CAIObject.ActiveDocument;
                    if (CAIDocument != null)
                    {
                        Type IllustratorPSDType = Type.GetTypeFromProgID("Illustrator.ExportOptionsPhotoshop.27");
                        if (IllustratorPSDType != null)
                        {
                            dynamic CAIPSDObject = Activator.CreateInstance(IllustratorPSDType);
                            if (CAIPSDObject != null)
                            {
                                CAIPSDObject.AntiAliasing = false;
                                CAIPSDObject.ArtboardRange = "";
                                CAIPSDObject.EditableText = true;
                                CAIPSDObject.EmbedICCProfile = false;
                                CAIPSDObject.ImageColorSpace = nImageColorSpace;
                                CAIPSDObject.MaximumEditability = true;
                                CAIPSDObject.Resolution = dResolution;
                                CAIPSDObject.SaveMultipleArtboards = false;
                                CAIPSDObject.Warnings = false;
                                CAIPSDObject.WriteLayers = true;
                                //Export a document
                                CAIDocument.Export(szPath, 2, CAIPSDObject);
                                // Set only after Export returns, so an exception thrown by Export
                                // propagates out of this method instead of producing false.
                                success = true;
                                CAIPSDObject = null;
                            }
                        }
                        CAIDocument = null;
                    }
                    CAIObject = null;
                }
            }
            return success;
        }
    }
}

/*
 * Describes a window skin as plain public fields: a name, free-text comments, the Point position
 * of each window and player control, and an array of named tabs. The XmlSerializer attribute on
 * Tabs shows the type is mapped to XML.
 */
using System.Xml.Serialization;
using System.Drawing;

namespace DesktopTube
{
    public class Tab
    {
        public string Name;
        /// <summary>
        /// Where the named tab's top-left corner sits.
        /// </summary>
        public Point TopLeft;
    }

    public class FormSkinInfo
    {
        public string Comments;

        public string SkinName;
        
        /// <summary>
        /// Position of buttons
        /// </summary>
        public Point MinButton;
        public Point MaxButton;
        public Point CloseButton;
        
        public Point PlayButton;
        public Point StopButton;
        public Point ForwardButton;
        public Point ReverseButton;
        public Point TimPosSlider;
        public Point VolumeSlider;
        public Point TimePos;
        public Point HomeButton;
        public Point DownloadButton;
        public Point HistNextButton;
        public Point HistNextSubMenu;
        public Point HistPrevButton;
        public Point HistPrevSubMenu;
        public Point UploadButton;
        public Point FullscreenButton;
        public Point IMButton;
        public Point PlaylistButton;
        public Point SpeakerButton;
        public Point SearchButton;
        public Point HelpButton;

        /// <summary>
        /// Puts every Tab entry inside one element named Tabs.
        /// </summary>
        [XmlArray("Tabs")]
        public Tab[] Tabs;
    }
}

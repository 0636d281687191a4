/*
 * Declares the shared enumerations for notification, placeholder, preview, selection, ordering,
 * update, watermark and web-view states; they hold no logic. Members without explicit values are
 * numbered from zero in declaration order, so a variable left at its default holds the first
 * member listed.
 */
using System;






namespace VelriNia.Common.Types { 
                public enum NotificationStatus
                {
                    	Undefined,
			Information,
			Question,
			Warning,
			Error,
                    	News 
                }


                public enum NotifyIconStatus
                {
                    	Normal,
			Information,
			Question,
			Warning,
			Idle,
			Unchanged 
                }

                public enum PlaceholderType
                {
                    	Undefined,
			Ignored,
			Text,
			Number,
			Phone,
			ShortDate,
			StandardDate,
			LongDate,
			DateTime,
			DateTime24,
			ShortTime,
			ShortTime24,
			LongTime,
			LongTime24,
			CurrencyConverter 
                }

                

                /// <summary>
                /// Backed by uint instead of int; Text is 0 and so is the default value.
                /// </summary>
                public enum PreviewClipType : uint
                {
                    	Text,
			Image,
			Screenshot 
                }

                public enum ReadyState
                {
                    	Uninitialized,
			Loading,
			Loaded,
			Interactive,
			Complete 
                }

                public enum ResizeDirection
                {
                    	None,
			Left,
			TopLeft,
			Top,
			TopRight,
			Right,
			BottomRight,
			Bottom,
			BottomLeft 
                }

                
                    public enum ScreenshotSelectionType
                    {
                        None,
    Mouse,
    Edge,
    Keyboard,
        DragAndDrop 
                    }

                /// <summary>
                /// None is last here (value 2), so a default SelectionType is Text, not None.
                /// </summary>
                public enum SelectionType
                {
                    	Text,
			Control,
			None 
                }

                

                public enum StatusBarIcon
                {
                    	None,
			Undefined,
			ClipboardIgnored 
                }

                public enum TypeDirection
                {
                    	MoveToTop,
			MoveUp,
			MoveDown,
			MoveToBottom 
                }

                /// <summary>
                /// Cancelled is 0, so an unset UpdatesStatus reads as Cancelled.
                /// </summary>
                public enum UpdatesStatus
                {
                    	Cancelled,
			Available,
			Progress,
			ReadyToUpdate,
			Information,
			Notification,
			Message,
			Warning,
			Error 
                }

                
                    /// <summary>
                    /// Values other than Center are distinct single bits, so sides can be OR-ed:
                    /// Top | Left gives 3. Center is 0, the absence of any side bit.
                    /// </summary>
                    public enum WatermarkPosition : uint
                    {
                        Center = 0x00000000,
    Top    = 0x00000001,
    Left    = 0x00000002,
    Right   = 0x00000004,
    Bottom  = 0x00000008 
                    }

                
                    /// <summary>
                    /// Values are consecutive, not bits, so OR-ing them collides: Text | TiledText
                    /// is 3, the same as Image.
                    /// </summary>
                    public enum WatermarkType : uint
                    {
                        Undefined = 0x00000000,
    Text = 0x00000001,
    TiledText = 0x00000002,
    Image = 0x00000003,
    TiledImage = 0x00000004 
                    }

                public enum WebViewInstallType
                {
                    	Undefined,
			EdgeChromiumBeta,
			EdgeChromiumCanary,
			EdgeChromiumDev,
			WebView,
			WebView2 
                }

                

                /// <summary>
                /// Stay is 0 and therefore the default action.
                /// </summary>
                public enum WhenUsingLatestClipActions
                {
                    Stay,
    Move,
        Clone 
                }
}

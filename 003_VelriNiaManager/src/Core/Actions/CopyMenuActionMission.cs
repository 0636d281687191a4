using System;

namespace VelriNia.Manager.Core.Actions
{
  /// <summary>
  /// Each member is a separate bit, so members combine with |. For example, TextUploadService |
  /// SendEmail = 0x41. Undefined (0) means no bit is set.
  /// </summary>
  [Flags]
  public enum CopyMenuActionMission
  {
    /// <summary>
    /// 暗黙的にアクションを実行する型
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// Upload to text upload service
    /// </summary>
    TextUploadService = 0x01,

    /// <summary>
    /// Upload to image upload service
    /// </summary>
    ImageUploadService = 0x02,

    /// <summary>
    /// Upload to document upload service
    /// </summary>
    DocumentUploadService = 0x04,

    /// <summary>
    /// Upload to data upload service
    /// </summary>
    DataUploadService = 0x08,

    /// <summary>
    /// Upload to file upload service
    /// </summary>
    FileUploadService = 0x10,

    /// <summary>
    /// Image OCR
    /// </summary>
    ImageOCRService = 0x20,

    /// <summary>
    /// Send email
    /// </summary>
    SendEmail = 0x40
  }
}

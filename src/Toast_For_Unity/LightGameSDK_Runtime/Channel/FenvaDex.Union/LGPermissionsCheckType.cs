namespace FenvaDex.Union
{
    /// <summary>
    /// 权限申请类型
    /// Android 当前支持 READ_EXTERNAL_STORAGE 、WRITE_EXTRNAL_STORAGE
    /// iOS 当前支持
    /// </summary>
    public enum LGPermissionsCheckType
    {
        LGPermissionsCheckTypePhotoLibrary = 0,//相册
    }
}

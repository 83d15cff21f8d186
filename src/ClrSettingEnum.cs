using System;

/// <summary>
/// The hash libraries; values 0 to 8 are the indexes of HashNameHelper's name table, in the order
/// CRC32, MD4, MD5, SHA1, SHA256, SHA384, SHA512, ED2K, BTIH.
/// </summary>
enum em_HASH_LIB_TYPE
{
    HASH_LIB_TYPE_MAX = 9,
}

/// <summary>
/// What the menu item shows: 0 method, hash and path; 1 method and hash; 2 hash only. The copy
/// converters use the first two slots for their hash and link labels.
/// </summary>
enum em_MENU_SHOW_TEXT_TYPE
{
    SHOW_TEXT_TYPE_HASH = 0,
    SHOW_TEXT_TYPE_MAGNET_LINK = 1,
    SHOW_TEXT_TYPE_MAX = 3,
}

/// <summary>
/// 0 copies the BTIH hash, 1 its magnet link.
/// </summary>
enum em_COPY_BTIH_AS
{
}

/// <summary>
/// 0 copies the ED2K hash, 1 its ED2K link.
/// </summary>
enum em_COPY_ED2K_AS
{
}

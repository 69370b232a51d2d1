/*
 * Defines one callback that receives an ad reference, a native ad and a raw response.
 */
using System;
using UnityEngine;
using System.Net.Mime;
using System.Xml.Schema;

public interface IResponseParser
{
    void OnResponseParse(VMAXPlugin adref, VmaxNativeAd nativeAd, String response);
}

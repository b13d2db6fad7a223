/*
 * Wraps the server's multi-angle color-library and color endpoints in static calls. Each call
 * builds a query string or JSON body and sends it through HttpTool with the platform, language,
 * token and origin values from GlobalApi. Every reply then goes through the same steps: parse the
 * JSON, let ResultHandle reduce it to an error text, localize that text, and read "data" only when
 * the text is empty. Results come back through out parameters, while the returned string carries
 * the localized error and is empty when the call succeeded. The two readers that parse colors
 * share ToColorAngle and ToDateTimeOffset to turn server fields into enum values and times.
 */
using System;
using System.Collections.Generic;
using ColorCalculation;
using Globalization;
using Multi_angle_spectrophotometer.Net;
using WebAPI;
using Newtonsoft.Json.Linq;
using System.Text;
using Multi_angle_spectrophotometer.Data.Entity;
using DevExpress.Utils.Extensions;
using System.Linq;
using Multi_angle_spectrophotometer.Tool;

namespace Multi_angle_spectrophotometer.Net
{
    /// <summary>
    /// Holds no state. Every member is static and reads the server address and credentials from
    /// GlobalApi at call time, so a change to GlobalApi takes effect on the next call.
    /// </summary>
    public class CloudColorApi
    {

        /// <summary>
        /// 获取云端颜色库列表
        /// </summary>
        /// <param name="cloudColorLibs"></param>
        /// <param name="isPrivate"></param>
        /// <param name="name"></param>
        /// <param name="remark"></param>
        public static string GetCloudColorLibList(out List<CloudColorLib> cloudColorLibs, bool isPrivate = false, string name = "", string remark = "")
        {
            // Filled only when the reply parses without an error. The caller gets it empty, never
            // null, on any failure or empty response.
            List<CloudColorLib> result = new List<CloudColorLib>();
            // Private and public libraries come from different paths, and the name and remark
            // filters below apply to both.
            var interfaceName = isPrivate ? "privateColorLibrary" : "publicColorLibrary";

            // Each filter begins with '&'. With both set, the query is
            // "&name=like:x&remark=like:y"; with neither, it is an empty string and no filter is
            // sent.
            StringBuilder queryBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(name))
            {
                queryBuilder.Append("&name=like:" + name);
            }
            if (!string.IsNullOrEmpty(remark))
            {
                queryBuilder.Append("&remark=like:" + remark);
            }

            //发送HTTP请求获取颜色库列表
            var s = HttpTool.Get($"{GlobalApi.ServerUrl}api/multi_angle/{interfaceName}/", queryBuilder.ToString(),
                GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);

            // An empty reply skips all parsing and is returned as that same empty string, so the
            // caller sees no error text and an empty list. A body that is not JSON makes
            // JObject.Parse throw, and nothing here catches it.
            if (!string.IsNullOrEmpty(s))
            {
                // ja keeps the parsed reply while s is overwritten below with the error text. That
                // is why "data" is read from ja and not from s.
                JObject ja = JObject.Parse(s);
                //获取错误消息和返回的json
                s = WebAPI.HttpResultHelper.ResultHandle(ja);
                //如果有错误则转换为多语言提示
                if (!string.IsNullOrEmpty(s))
                    s = s.ToMultiLanguage();


                // An empty s now means ResultHandle found no error; only then is "data" read.
                if (string.IsNullOrEmpty(s))
                {
                    //解析json
                    if (ja["data"] != null)
                    {
                        // Here data is a bare array of libraries. Any other shape leaves the list
                        // empty and still returns no error.
                        if (ja["data"] is JArray jArray)
                        {
                            jArray.ForEach(jToken =>
                            {
                                // Entries that are not JSON objects are skipped without notice.
                                if (jToken is JObject jObject)
                                {
                                    // A missing colors_count gives 0, and a missing flag gives
                                    // false because null == 1 is false. A missing created_at or
                                    // updated_at passes null to ToDateTimeOffset, which makes
                                    // DateTimeOffset.Parse throw.
                                    CloudColorLib tempColorLib = new CloudColorLib
                                    {
                                        Name = jObject["name"]?.ToString(),
                                        Remark = jObject["remark"]?.ToString(),
                                        Uid = jObject["uid"]?.ToString(),
                                        Category = jObject["category"]?.ToString(),
                                        CreateTime = ToDateTimeOffset(jObject["created_at"]?.ToString()),
                                        UpdateTime = ToDateTimeOffset(jObject["updated_at"]?.ToString()),
                                        ColorCount = jObject["colors_count"]?.ToObject<int>() ?? 0,
                                        IsPublic = jObject["public"]?.ToObject<int>() == 1,
                                        IsExport = jObject["export"]?.ToObject<int>() == 1,
                                        IsGlobal = jObject["global"]?.ToObject<int>() == 1,
                                    };
                                    result.Add(tempColorLib);
                                }
                            });
                        }
                    }
                }

            }

            cloudColorLibs = result;

            // The string is null or empty on success and holds the localized message otherwise.
            // Callers must test this string, not the list, to tell a failure from a genuinely
            // empty result.
            return s;
        }

        /// <summary>
        /// 添加颜色库
        /// </summary>
        /// <param name="cloudColorLib">颜色库</param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        public static string AddCloudColorLib(CloudColorLib cloudColorLib, out bool isSuccess)
        {
            // Flags travel as 1 or 0, the same encoding the list reader decodes. Uid is not part
            // of the body.
            var postData = new JObject
            {
                ["name"] = cloudColorLib.Name,
                ["remark"] = cloudColorLib.Remark,
                ["public"] = cloudColorLib.IsPublic ? 1 : 0,
                ["export"] = cloudColorLib.IsExport ? 1 : 0,
                ["global"] = cloudColorLib.IsGlobal ? 1 : 0,
                ["category"] = cloudColorLib.Category
            };
            bool result = false;
            // New libraries are always posted to the private path whatever IsPublic holds; public
            // travels only as a field in the body.
            var s = HttpTool.Post($"{GlobalApi.ServerUrl}api/multi_angle/privateColorLibrary/", postData.ToString(),
                GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);
            if (!string.IsNullOrEmpty(s))
            {
                JObject ja = JObject.Parse(s);
                //获取错误消息和返回的json
                s = WebAPI.HttpResultHelper.ResultHandle(ja);
                //如果有错误则转换为多语言提示
                if (!string.IsNullOrEmpty(s))
                    s = s.ToMultiLanguage();

                //判断返回json
                result = string.IsNullOrEmpty(s) && ja["data"] != null;
            }

            // False when the reply is empty, carries an error, or lacks "data". Any non-null data
            // value counts as success here, unlike updating or deleting a library, which need the
            // value 1.
            isSuccess = result;

            return s;

        }

        /// <summary>
        /// 修改颜色库
        /// </summary>
        /// <param name="cloudColorLib">颜色</param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        public static string UpdateCloudColorLib(CloudColorLib cloudColorLib, out bool isSuccess)
        {
            bool result = false;
            // Same body as AddCloudColorLib. The target is chosen only by the Uid in the path
            // below.
            var postData = new JObject
            {
                ["name"] = cloudColorLib.Name,
                ["remark"] = cloudColorLib.Remark,
                ["public"] = cloudColorLib.IsPublic ? 1 : 0,
                ["export"] = cloudColorLib.IsExport ? 1 : 0,
                ["global"] = cloudColorLib.IsGlobal ? 1 : 0,
                ["category"] = cloudColorLib.Category
            };
            // A null Uid leaves the path ending at "privateColorLibrary/", so Uid must be filled
            // before calling.
            var s = HttpTool.Put($"{GlobalApi.ServerUrl}api/multi_angle/privateColorLibrary/{cloudColorLib.Uid}", postData.ToString(),
                GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);

            if (!string.IsNullOrEmpty(s))
            {
                JObject ja = JObject.Parse(s);
                //获取错误消息和返回的json
                s = WebAPI.HttpResultHelper.ResultHandle(ja);
                //如果有错误则转换为多语言提示
                if (!string.IsNullOrEmpty(s))
                    s = s.ToMultiLanguage();

                // Success needs both no error and data converting to the integer 1. A data value
                // of 0 gives isSuccess false with an empty message, so a caller that reads only
                // the string sees no failure.
                if (string.IsNullOrEmpty(s))
                {
                    //解析json
                    if (ja["data"] != null)
                    {
                        //服务器返回的是bool值
                        result = ja["data"].ToObject<int>() == 1;
                    }
                }
            }

            isSuccess = result;

            return s;
        }

        /// <summary>
        /// 删除云端颜色库
        /// </summary>
        /// <param name="cloudColorLib"></param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        public static string DeleteCloudColorLib(CloudColorLib cloudColorLib, out bool isSuccess)
        {
            bool result = false;
            // The body is empty; the library is chosen only by the Uid in the path.
            var s = HttpTool.Delete($"{GlobalApi.ServerUrl}api/multi_angle/privateColorLibrary/{cloudColorLib.Uid}", string.Empty,
                GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);

            if (!string.IsNullOrEmpty(s))
            {
                JObject ja = JObject.Parse(s);
                //获取错误消息和返回的json
                s = WebAPI.HttpResultHelper.ResultHandle(ja);
                //如果有错误则转换为多语言提示
                if (!string.IsNullOrEmpty(s))
                    s = s.ToMultiLanguage();

                // As in UpdateCloudColorLib, success needs data equal to 1, so an empty message
                // can still come with isSuccess false.
                if (string.IsNullOrEmpty(s))
                {
                    //解析json
                    if (ja["data"] != null)
                    {
                        //服务器返回的是bool值
                        result = ja["data"].ToObject<int>() == 1;
                    }
                }
            }

            isSuccess = result;

            return s;
        }

        /// <summary>
        /// 获取云端颜色列表
        /// </summary>
        /// <param name="colorLibUid"></param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <param name="cloudColors"></param>
        /// <param name="count"></param>
        /// <param name="name"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetCloudColorList(string colorLibUid, int page, int limit, out List<CloudColor> cloudColors, out int count, string name = "", string startTime = "", string endTime = "")
        {
            List<CloudColor> result = new List<CloudColor>();
            // Stays 0 unless a successful reply carries a count.
            int tempCount = 0;
            // Filters follow the fixed uid, page and limit parameters, so each one starts with
            // '&'. For example, uid "abc", page 2, limit 20 and name "red" give
            // "color_library_uid=abc&_page=2&_limit=20&name=like:red".
            StringBuilder queryBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(name))
            {
                queryBuilder.Append("&name=like:" + name);
            }
            // 添加时间范围查询条件
            if (!string.IsNullOrEmpty(startTime))
            {
                // startTime and endTime are sent exactly as given, both against created_at, with
                // the prefixes mte: and lte:. No formatting or checking is done here.
                queryBuilder.Append("&created_at=mte:" + startTime);
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                queryBuilder.Append("&created_at=lte:" + endTime);
            }

            //发送HTTP请求获取颜色列表
            var s = HttpTool.Get($"{GlobalApi.ServerUrl}api/multi_angle/color",
                $"color_library_uid={colorLibUid}&_page={page}&_limit={limit}{queryBuilder}",
                 GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);

            // Reply handling is the same as in GetCloudColorLibList. Here, however, data is an
            // object that holds the page in "data" and the total in "count".
            if (!string.IsNullOrEmpty(s))
            {
                JObject ja = JObject.Parse(s);
                //获取错误消息和返回的json
                s = WebAPI.HttpResultHelper.ResultHandle(ja);
                //如果有错误则转换为多语言提示
                if (!string.IsNullOrEmpty(s))
                    s = s.ToMultiLanguage();

                if (string.IsNullOrEmpty(s))
                {
                    //解析json
                    if (ja["data"] != null)
                    {
                        // If data.data is not an array, the list stays empty but count is still
                        // read below.
                        if (ja["data"]["data"] is JArray jArray)
                        {
                            jArray.ForEach(jToken =>
                            {
                                if (jToken is JObject jObject)
                                {
                                    // A missing device_code or lab_light_source falls back to 0,
                                    // and the light source is cast straight to the enum. A missing
                                    // angle defaults to 10 and gives TenDegree; any other number,
                                    // such as 2 or 5, gives TwoDegree.
                                    CloudColor cloudColor = new CloudColor
                                    {
                                        Id = jObject["uid"]?.ToString(),
                                        Name = jObject["name"]?.ToString(),
                                        Remark = jObject["remark"]?.ToString(),
                                        ColorLibUid = jObject["color_library_uid"]?.ToString(),
                                        ImageUrl = jObject["image"]?.ToString(),
                                        DeviceCode = jObject["device_code"]?.ToObject<int>() ?? 0,
                                        DeviceSerialNumber = jObject["device_serial"]?.ToString(),
                                        DeviceAlias = jObject["device_alias"]?.ToString(),
                                        LightSource = (EnumLightSource)(jObject["lab_light_source"]?.ToObject<int>() ?? 0),
                                        Angle = (jObject["angle"]?.ToObject<int>() ?? 10) == 10 ? EnumAngle.TenDegree : EnumAngle.TwoDegree,
                                        CreateTime = ToDateTimeOffset(jObject["created_at"]?.ToString()),
                                        UpdateTime = ToDateTimeOffset(jObject["updated_at"]?.ToString()),                                       
                                    };

                                    //解析effect字段信息
                                    var jobj = jObject["effect"]?.ToObject<JObject>();
                                    // Effects are optional. A color with no effect object keeps
                                    // whatever its constructor set for the sg, cv and co results,
                                    // while a present effect without "co" sets MeasureCoResult to
                                    // NaN.
                                    if (jobj != null)
                                    {
                                        //解析sg
                                        var sgArr = jobj["sg"]?.ToObject<float[]>();
                                        // Exactly six values are needed, mapped by index from 0 to
                                        // Result15AsN45 through 5 to Result15As80. Any other
                                        // length drops sg without an error.
                                        if (sgArr != null && sgArr.Length == 6)
                                        {
                                            var sg = new MeasureSgResult
                                            {
                                                Result15AsN45 = sgArr[0],
                                                Result15AsN30 = sgArr[1],
                                                Result15AsN15 = sgArr[2],
                                                Result15As15 = sgArr[3],
                                                Result15As45 = sgArr[4],
                                                Result15As80 = sgArr[5]
                                            };
                                            cloudColor.MeasureSgResult = sg;
                                        }

                                        //解析cv
                                        var cvArr = jobj["cv"]?.ToObject<float[]>();
                                        // Same six-value rule and index order as sg.
                                        if (cvArr != null && cvArr.Length == 6)
                                        {
                                            var cv = new MeasureCvResult()
                                            {
                                                Result15AsN45 = cvArr[0],
                                                Result15AsN30 = cvArr[1],
                                                Result15AsN15 = cvArr[2],
                                                Result15As15 = cvArr[3],
                                                Result15As45 = cvArr[4],
                                                Result15As80 = cvArr[5]
                                            };
                                            cloudColor.MeasureCvResult = cv;
                                        }

                                        //解析不透明度co
                                        cloudColor.MeasureCoResult = jobj["co"]?.ToObject<float>() ?? float.NaN;
                                    }

                                    //解析各个角度的颜色
                                    var singleAngleColors = jObject["single_angle_colors"] as JArray;
                                    // Each entry holds one measurement geometry. ToColorAngle
                                    // turns measurement_mode into an angle, and the spectrum is
                                    // stored only when its value count equals wave_number. For
                                    // example, 31 values with wave_number 31 are stored, while a
                                    // missing wave_number becomes 0 and rejects any non-empty
                                    // array.
                                    if (singleAngleColors != null)
                                    {
                                        singleAngleColors.ForEach(jToken1 =>
                                        {
                                            // A missing mode becomes 0, which ToColorAngle maps to
                                            // Angle_15_n30, the same key as mode 109. Two such
                                            // entries are therefore both added under one angle.
                                            EnumColorAngle colorAngle = ToColorAngle(jToken1["measurement_mode"]?.ToObject<int>() ?? 0);
                                            var specInfo = jToken1["spectral_info"]?.ToObject<JObject>();
                                            if (specInfo != null)
                                            {
                                                var spectralData = specInfo["spectral_data"]?.ToObject<float[]>();
                                                var waveStart = specInfo["wave_start"]?.ToObject<int>() ?? 0;
                                                var waveNum = specInfo["wave_number"]?.ToObject<int>() ?? 0;
                                                var waveInv = specInfo["wave_interval"]?.ToObject<int>() ?? 0;
                                                // A missing wave_start or wave_interval becomes 0
                                                // but does not block storing; only the count is
                                                // checked.
                                                if (spectralData != null && spectralData.Length == waveNum)
                                                {
                                                    cloudColor.Spectrums.Add(colorAngle, new SpectrumData
                                                    {
                                                        Spectrums = spectralData.ToList(),
                                                        WaveStart = waveStart,
                                                        WaveCount = waveNum,
                                                        WaveInterval = waveInv
                                                    });
                                                }
                                            }
                                        });
                                    }

                                    result.Add(cloudColor);
                                }
                            });
                        }
                        // count is the server's total across all pages, not the size of this page.
                        // It stays 0 on any error or empty reply.
                        tempCount = ja["data"]["count"]?.ToObject<int>() ?? 0;
                    }
                }

            }

            cloudColors = result;
            count = tempCount;

            return s;
        }

        /// <summary>
        /// 添加颜色库中的数据
        /// </summary>
        /// <param name="cloudColor"></param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        public static string AddCloudColor(CloudColor cloudColor, out bool isSuccess)
        {
            // The body comes entirely from CloudColor.ToJObject, so that method decides which
            // fields reach the server.
            var postData = cloudColor.ToJObject();

            bool result = false;
            var s = HttpTool.Post($"{GlobalApi.ServerUrl}api/multi_angle/color/", postData.ToString(),
                GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);
            if (!string.IsNullOrEmpty(s))
            {
                JObject ja = JObject.Parse(s);
                //获取错误消息和返回的json
                s = WebAPI.HttpResultHelper.ResultHandle(ja);
                //如果有错误则转换为多语言提示
                if (!string.IsNullOrEmpty(s))
                    s = s.ToMultiLanguage();

                //判断返回json
                result = string.IsNullOrEmpty(s) && ja["data"] != null;
            }

            // As with AddCloudColorLib, any non-null data means success.
            isSuccess = result;

            return s;
        }

        /// <summary>
        /// 删除颜色
        /// </summary>
        /// <param name="cloudColor"></param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        public static string DeleteCloudColor(CloudColor cloudColor, out bool isSuccess)
        {
            // Uses Id, which the color readers fill from "uid".
            var s = HttpTool.Delete($"{GlobalApi.ServerUrl}api/multi_angle/color/{cloudColor.Id}", string.Empty,
                GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);

            // Unlike DeleteCloudColorLib, success here only needs data to be present, not equal to
            // 1. isSuccess is assigned in both branches because an out parameter must be set on
            // every path.
            if (!string.IsNullOrEmpty(s))
            {
                JObject ja = JObject.Parse(s);
                //获取错误消息和返回的json
                s = WebAPI.HttpResultHelper.ResultHandle(ja);
                //如果有错误则转换为多语言提示
                if (!string.IsNullOrEmpty(s))
                    s = s.ToMultiLanguage();

                //返回提示字符串
                isSuccess = string.IsNullOrEmpty(s) && ja["data"] != null;
            }
            else
            {
                isSuccess = false;
            }

            return s;
        }


        /// <summary>
        /// 寻找近似颜色
        /// </summary>
        /// <param name="cloudColor"></param>
        /// <param name="colorLibs"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static string FindNearColor(CloudColor cloudColor, List<CloudColorLib> colorLibs, out List<CloudColor> result)
        {
            // Starts from the same body AddCloudColor sends, then appends a "libraries" array of
            // Uids to search in.
            var postData = cloudColor.ToJObject();

            //添加颜色库数组
            var libs = new JArray();
            // A null colorLibs sends an empty array instead of leaving the key out, and a library
            // listed twice is sent twice.
            colorLibs?.ForEach(lib => { libs.Add(lib.Uid); });
            postData.Add("libraries", libs);

            var s = HttpTool.Post($"{GlobalApi.ServerUrl}api/multi_angle/colorLibrary/nearbyColors", postData.ToString(),
                GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);

            var colors = new List<CloudColor>();

            if (!string.IsNullOrEmpty(s))
            {
                JObject ja = JObject.Parse(s);
                //获取错误消息和返回的json
                s = WebAPI.HttpResultHelper.ResultHandle(ja);
                //如果有错误则转换为多语言提示
                if (!string.IsNullOrEmpty(s))
                    s = s.ToMultiLanguage();

                if (string.IsNullOrEmpty(s))
                {
                    //解析返回的颜色列表
                    if (ja["data"] != null)
                    {
                        // Here data is a bare array rather than the paged object of
                        // GetCloudColorList. Each entry is parsed with the same field rules as
                        // there, and no total count is read.
                        if (ja["data"] is JArray jArray)
                        {
                            jArray.ForEach(jToken =>
                            {
                                if (jToken is JObject jObject)
                                {
                                    CloudColor color = new CloudColor
                                    {
                                        Id = jObject["uid"]?.ToString(),
                                        Name = jObject["name"]?.ToString(),
                                        Remark = jObject["remark"]?.ToString(),
                                        ColorLibUid = jObject["color_library_uid"]?.ToString(),
                                        ImageUrl = jObject["image"]?.ToString(),
                                        DeviceCode = jObject["device_code"]?.ToObject<int>() ?? 0,
                                        DeviceSerialNumber = jObject["device_serial"]?.ToString(),
                                        DeviceAlias = jObject["device_alias"]?.ToString(),
                                        LightSource = (EnumLightSource)(jObject["lab_light_source"]?.ToObject<int>() ?? 0),
                                        Angle = (jObject["angle"]?.ToObject<int>() ?? 10) == 10 ? EnumAngle.TenDegree : EnumAngle.TwoDegree,
                                        CreateTime = ToDateTimeOffset(jObject["created_at"]?.ToString()),
                                        UpdateTime = ToDateTimeOffset(jObject["updated_at"]?.ToString()),
                                    };

                                    //de 总色差
                                    var tolerance = jObject["de_total"]?.ToObject<int>() ?? -1;
                                    //de 尺度系数
                                    var scale = jObject["deviation"]?.ToObject<int>() ?? -1;

                                    //解析effect字段信息
                                    var jobj = jObject["effect"]?.ToObject<JObject>();
                                    // Same effect parsing as GetCloudColorList: six values each
                                    // for sg and cv, and NaN for a missing co.
                                    if (jobj != null)
                                    {
                                        //解析sg
                                        var sgArr = jobj["sg"]?.ToObject<float[]>();
                                        if (sgArr != null && sgArr.Length == 6)
                                        {
                                            var sg = new MeasureSgResult
                                            {
                                                Result15AsN45 = sgArr[0],
                                                Result15AsN30 = sgArr[1],
                                                Result15AsN15 = sgArr[2],
                                                Result15As15 = sgArr[3],
                                                Result15As45 = sgArr[4],
                                                Result15As80 = sgArr[5]
                                            };
                                            color.MeasureSgResult = sg;
                                        }

                                        //解析cv
                                        var cvArr = jobj["cv"]?.ToObject<float[]>();
                                        if (cvArr != null && cvArr.Length == 6)
                                        {
                                            var cv = new MeasureCvResult()
                                            {
                                                Result15AsN45 = cvArr[0],
                                                Result15AsN30 = cvArr[1],
                                                Result15AsN15 = cvArr[2],
                                                Result15As15 = cvArr[3],
                                                Result15As45 = cvArr[4],
                                                Result15As80 = cvArr[5]
                                            };
                                            color.MeasureCvResult = cv;
                                        }

                                        //解析不透明度co
                                        color.MeasureCoResult = jobj["co"]?.ToObject<float>() ?? float.NaN;
                                    }
                                    //解析各个角度的颜色
                                    var singleAngleColors = jObject["single_angle_colors"] as JArray;

                                    if (singleAngleColors != null)
                                    {
                                        // Spectra are keyed by angle exactly as in
                                        // GetCloudColorList, including the shared Angle_15_n30 key
                                        // for mode 0 and mode 109.
                                        singleAngleColors.ForEach(jToken1 =>
                                        {
                                            int temp = jToken1["measurement_mode"]?.ToObject<int>() ?? 0;
                                            EnumColorAngle colorAngle = ToColorAngle(temp);
                                            Console.WriteLine(temp);
                                            var specInfo = jToken1["spectral_info"]?.ToObject<JObject>();
                                            if (specInfo != null)
                                            {
                                                var spectralData = specInfo["spectral_data"]?.ToObject<float[]>();
                                                var waveStart = specInfo["wave_start"]?.ToObject<int>() ?? 0;
                                                var waveNum = specInfo["wave_number"]?.ToObject<int>() ?? 0;
                                                var waveInv = specInfo["wave_interval"]?.ToObject<int>() ?? 0;
                                                if (spectralData != null && spectralData.Length == waveNum)
                                                {
                                                    color.Spectrums.Add(colorAngle, new SpectrumData
                                                    {
                                                        Spectrums = spectralData.ToList(),
                                                        WaveStart = waveStart,
                                                        WaveCount = waveNum,
                                                        WaveInterval = waveInv
                                                    });
                                                }
                                            }
                                        });
                                    }

                                    colors.Add(color);
                                }
                            });
                        }
                    }
                }

            }
            // Empty, never null, on an error or an empty reply.
            result = colors;

            return s;
        }

        /// <summary>
        /// 测量模式转角度
        /// </summary>
        /// <param name="measureMode"></param>
        /// <returns></returns>
        private static EnumColorAngle ToColorAngle(int measureMode)
        {
            // This default is also the result for any mode outside 100–111, including the 0 used
            // for a missing field. For example, 103 gives Angle_15_80, while 109 and 250 both give
            // Angle_15_n30.
            EnumColorAngle colorAngle = EnumColorAngle.Angle_15_n30;
            switch (measureMode)
            {
                case 100: colorAngle = EnumColorAngle.Angle_15_45; break;
                case 101: colorAngle = EnumColorAngle.Angle_45_15; break;
                case 102: colorAngle = EnumColorAngle.Angle_15_15; break;
                case 103: colorAngle = EnumColorAngle.Angle_15_80; break;
                case 104: colorAngle = EnumColorAngle.Angle_45_75; break;
                case 105: colorAngle = EnumColorAngle.Angle_45_n15; break;
                case 106: colorAngle = EnumColorAngle.Angle_45_110; break;
                case 107: colorAngle = EnumColorAngle.Angle_45_25; break;
                case 108: colorAngle = EnumColorAngle.Angle_15_n15; break;
                case 109: colorAngle = EnumColorAngle.Angle_15_n30; break;
                case 110: colorAngle = EnumColorAngle.Angle_15_n45; break;
                case 111: colorAngle = EnumColorAngle.Angle_45_45; break;
            }
            return colorAngle;
        }

        /// <summary>
        /// 字符串转化为带时区的时间
        /// </summary>
        /// <param name="dateTimeString"></param>
        /// <returns></returns>
        private static DateTimeOffset ToDateTimeOffset(string dateTimeString)
        {
            // The offset is taken for the current moment, not for the parsed time. A value from
            // the other side of a daylight-saving change therefore gets today's shift.
            var offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            // Parse reads any offset in the string, then Add moves the instant forward by the
            // local offset while keeping the parsed offset. With a local offset of +08:00, 10:00
            // at +00:00 becomes 18:00 at +00:00. A null or unparsable string throws.
            return DateTimeOffset.Parse(dateTimeString).Add(offset);
        }
    }
}

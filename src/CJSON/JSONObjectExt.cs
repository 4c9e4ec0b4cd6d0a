using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace CJSON {
    public class JSONObjectExt
    {
        public JSONObjectExt()
        {

        }



        /// <summary>
        /// 컨버터로 사용하는 메서드
        /// 객체를 JSON 문자열로 변환한다
        /// </summary>
        public static string encode(object o)
        {
            JSONObject json = jsonObjectify(o);   // 호환이 가능한 파서로 변환한다

            return json.print();
        }

        /// <summary>
        /// 컨버터로 사용하는 메서드
        /// JSON 문자열을 JSONObject로 파싱한다
        /// </summary>
        public static JSONObject decode(string encodedStr)
        {
            JSONObject json = new JSONObject(encodedStr);       // 파싱이 필요한 문자열이면 변환

            return json;
        }




        /// <summary>
        /// 파싱 라이브러리에서 지원하지 않는 기본 자료형을 맞는 형식으로 파싱해주는 역할을 한다.
        /// 예를 들어 Dictionary<string,object>는 JSONObject로 한번 변환을 해 주어한다.
        /// </summary>
        public static JSONObject jsonObjectify(object o)
        {
            JSONObject json = null;

            // Throws when o is null, so callers must not pass null values, including null entries
            // inside lists or maps.
            System.Type type = o.GetType(); // 전달된 파라메터 형식 확인

            // 객체가 일반적인 문자열인 경우
            if (type == typeof(string))
            {
                json = new JSONObject
                {
                    type = JSONObject.Type.STRING,
                    str = (string)o
                };
            }

            else if (type == typeof(System.Collections.ArrayList))
            {
                json = new JSONObject
                {
                    type = JSONObject.Type.ARRAY
                };

                foreach (var item in (System.Collections.ArrayList)o)
                {
                    json.Add(jsonObjectify(item));
                }
            }

            else if (type == typeof(Dictionary<string,object>))
            {
                json = new JSONObject
                {
                    type = JSONObject.Type.OBJECT
                };

                foreach (var item in (Dictionary<string, object>)o)
                {
                    json.AddField(item.Key, jsonObjectify(item.Value));
                }
            }
            else if (type.IsPrimitive)
            {
                // 불리언은 그대로, 그 외 기본 자료형은 숫자형으로 변환
                if (typeof(bool) == type)
                {
                    json = new JSONObject
                    {
                        type = JSONObject.Type.BOOL,
                        b = (bool)o,                     // 파라메터로 넘겨진 불리언 값을 저장한다.
                    };
                }
                else
                {
                    // Every non-bool primitive becomes a double, so long values beyond 2^53 lose
                    // precision, e.g. 9007199254740993 becomes 9007199254740992.
                    double data = System.Convert.ToDouble(o);

                    json = new JSONObject
                    {
                        type = JSONObject.Type.NUMBER,
                        n = data,                     // 파라메터로 넘겨진 숫자 값을 저장한다.
                    };
                }
                
            }

            // Null is returned for any type not handled above, such as List<T>, arrays or decimal,
            // and encode then throws on print.
            return json;
        }
    }
}

/*
 * Resolves serialized types during deserialization, recording the fourth version number of the
 * writing assembly in ParameterVersion, or the running assembly's file private part when the name
 * has no readable version.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace LORVINOR.Sensors.Cyririo
{
    /// <summary>
    /// 데이터베이스 Migration을 위한 파라미터 구조변경에 대응하기 위해서 설정된 클래스
    /// </summary>
    public sealed class ParametersDeserializationBinder : SerializationBinder
    {
        /// <summary>
        /// Overwritten on every BindToType call, so it holds the value from the last type bound.
        /// </summary>
        public int ParameterVersion { get; private set; }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = null;

            string[] version = new string[4];

            try
            {
                string execAssemblyName = assemblyName.Replace(" ", "");
                string[] execAssemblyFullNameSplitted = execAssemblyName.Split(',');
                string versionX = execAssemblyFullNameSplitted[1].Replace("Version=", "");
                string[] parts = versionX.Split('.');

                if (parts.Length != 4)
                {
                    throw new Exception();
                }
                version = parts;
            }
            catch
            {
                // 과거 이력이 있어서 version을 사용하면 안됨..
                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                var fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                // Only the last slot is filled here.
                version[3] = fileVersionInfo.FilePrivatePart.ToString();
            }

            int curVersion = 0;
            // If the value can't be parsed, curVersion is 0.
            int.TryParse(version[3], out curVersion);

            this.ParameterVersion = curVersion;

            // The following line of code returns the type.
            type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));

            return type;
        }
    }
}

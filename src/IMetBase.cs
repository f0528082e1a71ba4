/*
 * Declares the COM-facing contract for looking up assets, calibration records and results,
 * exporting test data, and handling login and connection settings. It also declares the status and
 * progress callbacks an IDispatch client can receive while tasks run. Connection values are
 * write-only here, and errors come back through HasErrors, LastError and DeveloperMessage rather
 * than as return values.
 */
using System;
using System.Runtime.InteropServices;
using COMPASSTestData;
using Microsoft.Win32;

namespace Selmetra.MetrLink
{
    public interface IMetBase
    {
        string GetDUTIdentificationFromFileName(string fileName);

        string GetInventoryTagFromAssetNumber(string assetNumber);

        short GetCalibrationDataCount(string mTag);

        bool GetCalibrationData(VBA.Collection table, ref string pipedHeaders, string calDate, string calTime);

        bool GetResults(VBA.Collection table, ref string pipedHeaders, string cTag);

        bool GetCalibrationInfoFromInventoryTag(string mTag, VBA.Collection table);

        bool BrowseAssets(string filter, ref string pipedHeaders, VBA.Collection table, bool showUi, ref int selectedRecordIndex, ref bool updateDut);

        bool ExportDataViaImp2(string pathToImp2, string onTheFlyPath, string assetNumber, COMPASSTestData.clsDataClass testData, bool hasConsole);

        void ShowMetBaseLoginScreen();

        bool TestLogin();

        string PipedUILabels { get; set; }

        bool HasErrors { get; }

        string LastError { get; }

        string DeveloperMessage { get; }

        string Dsn { set; }

        string Uid { set; }

        string Pwd { set; }

        string ConnectionString { get; }

        string DecimalSeparator { set; }
    }

    /// <summary>
    /// IDispatch event interface, so late-bound COM clients can sink Status and Progress; each
    /// event is matched by its fixed DispId, 1 or 2, not by its name.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMetBase_Events
    {
        [DispId(1)]
        void Status(string runningTask, string status);

        [DispId(2)]
        void Progress(string runningTask, int percentComplete);
    }
}

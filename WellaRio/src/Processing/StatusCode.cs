/*
 * Lists the outcome codes used across the program, each with a Description attribute that holds
 * readable text. Only None has an explicit number, so every other member takes the previous one
 * plus one. That runs from OK as 1 up to DefaultEntryReached as 157, and the last three names
 * reuse existing numbers.
 */
using System.ComponentModel;

//
//  WellaRio.Processing
//
// ******************************************************************************************************

namespace WellaRio.Processing
{
    /// <summary>
    /// This enumeration contains the status codes.
    /// </summary>
    public enum StatusCode
    {
        /// <summary>
        /// None is 0, so it is the value of any StatusCode field that has not been assigned.
        /// </summary>
        [Description("None")]
        None=0,
        /// <summary>
        /// OK is 1. Inserting a member above any other renumbers everything after it, which matters
        /// wherever these codes are stored or compared as integers.
        /// </summary>
        [Description("OK")]
        OK,
        [Description("Completed")]
        Completed,
        [Description("Cancelled")]
        Cancelled,
        /// <summary>
        /// Timeout, at 4, is a separate value from ProcessTimeout at 122.
        /// </summary>
        [Description("Timeout")]
        Timeout,
        [Description("No Data")]
        NoData,
        /// <summary>
        /// The password codes run from 6 for PasswordRequired to 12 for PasswordDeleted.
        /// </summary>
        [Description("Password Required")]
        PasswordRequired,
        [Description("Password Protected")]
        PasswordProtected,
        [Description("Invalid Password")]
        InvalidPassword,
        [Description("Expired Password")]
        ExpiredPassword,
        [Description("Password Created")]
        PasswordCreated,
        [Description("Password Updated")]
        PasswordUpdated,
        [Description("Password Deleted")]
        PasswordDeleted,
        /// <summary>
        /// The severity levels sit in rising order: Information 13, Warning 14, Failure 15 and
        /// Error 16, with CriticalError 21 and FatalError 22 further down.
        /// </summary>
        [Description("Information")]
        Information,
        [Description("Warning")]
        Warning,
        [Description("Failure")]
        Failure,
        [Description("Error")]
        Error,
        /// <summary>
        /// Valid is 17 and Invalid 18, and Blank and NotBlank follow at 19 and 20.
        /// </summary>
        [Description("Valid")]
        Valid,
        [Description("Invalid")]
        Invalid,
        [Description("Blank")]
        Blank,
        [Description("Not Blank")]
        NotBlank,
        [Description("Critical Error")]
        CriticalError,
        [Description("Fatal Error")]
        FatalError,
        [Description("Data Available")]
        DataAvailable,
        [Description("Data not Available")]
        DataNotAvailable,
        [Description("Required")]
        Required,
        [Description("Not Required")]
        NotRequired,
        [Description("Updated")]
        Updated,
        [Description("Not Updated")]
        NotUpdated,
        /// <summary>
        /// InvalidParameter is 29 and RequiredParameter 30.
        /// </summary>
        [Description("Invalid Parameter")]
        InvalidParameter,
        [Description("Required Parameter")]
        RequiredParameter,
        /// <summary>
        /// The failure codes for create through update take 31 to 40.
        /// </summary>
        [Description("Create Failure")]
        CreateFailure,
        [Description("Open Failure")]
        OpenFailure,
        [Description("Save Failure")]
        SaveFailure,
        [Description("Close Failure")]
        CloseFailure,
        [Description("Load Failure")]
        LoadFailure,
        [Description("Read Failure")]
        ReadFailure,
        [Description("Write Failure")]
        WriteFailure,
        [Description("Insert Failure")]
        InsertFailure,
        [Description("Delete Failure")]
        DeleteFailure,
        [Description("Update Failure")]
        UpdateFailure,
        /// <summary>
        /// The eight input-file codes take 41 to 48, and the output-file codes repeat the same
        /// order at 49 to 56. So an output code is its input code plus 8, as with InputFileNotFound
        /// 42 and OutputFileNotFound 50.
        /// </summary>
        [Description("Input File Exists")]
        InputFileExists,
        [Description("Input File not Found")]
        InputFileNotFound,
        [Description("Input File Created")]
        InputFileCreated,
        [Description("Input File Read")]
        InputFileRead,
        [Description("Input File Write")]
        InputFileWrite,
        [Description("Input File Update")]
        InputFileUpdate,
        [Description("Input File Deleted")]
        InputFileDeleted,
        [Description("Input File Invalid")]
        InputFileInvalid,
        [Description("Output File Exists")]
        OutputFileExists,
        [Description("Output File not Found")]
        OutputFileNotFound,
        [Description("Output File Created")]
        OutputFileCreated,
        [Description("Output File Read")]
        OutputFileRead,
        [Description("Output File Write")]
        OutputFileWrite,
        [Description("Output File Update")]
        OutputFileUpdate,
        [Description("Output File Deleted")]
        OutputFileDeleted,
        [Description("Output File Invalid")]
        OutputFileInvalid,
        [Description("Invalid File Type")]
        InvalidFileType,
        [Description("Corrupt File")]
        CorruptFile,
        [Description("File Encrypted")]
        FileEncrypted,
        [Description("File not Encrypted")]
        FileNotEncrypted,
        [Description("Invalid Filename")]
        InvalidFilename,
        [Description("Invalid Folder")]
        InvalidFolder,
        [Description("Folder not Found")]
        FolderNotFound,
        /// <summary>
        /// Initialized is 64, NotInitialized 65 and InitializationFailure 66. InitError at 134 and
        /// InitializationNeedsToBeRun at 156 are separate values.
        /// </summary>
        [Description("Initialized")]
        Initialized,
        [Description("Not Initialized")]
        NotInitialized,
        [Description("InitializationFailure")]
        InitializationFailure,
        /// <summary>
        /// The range codes are 67 for the minimum and 68 for the maximum.
        /// </summary>
        [Description("Exceeded Minimum Range")]
        ExceededMinimumRange,
        [Description("Exceeded Maximum Range")]
        ExceededMaximumRange,
        /// <summary>
        /// The configuration codes span 69 to 74.
        /// </summary>
        [Description("Configuration Created")]
        ConfigurationCreated,
        [Description("Configuration Deleted")]
        ConfigurationDeleted,
        [Description("Configuration Saved")]
        ConfigurationSaved,
        [Description("Configuration Loaded")]
        ConfigurationLoaded,
        [Description("Configuration Updated")]
        ConfigurationUpdated,
        [Description("Configuration Failure")]
        ConfigurationFailure,
        /// <summary>
        /// The program codes take 75 to 78.
        /// </summary>
        [Description("Program Found")]
        ProgramFound,
        [Description("Program not Found")]
        ProgramNotFound,
        [Description("Program Failed")]
        ProgramNotFailed,
        [Description("Program Completed")]
        ProgramCompleted,
        /// <summary>
        /// The server connection codes take 79 to 83, and the drive connection codes repeat the
        /// same five states at 84 to 88.
        /// </summary>
        [Description("Server Connection Open")]
        ServerConnectionOpen,
        [Description("Server Connection Closed")]
        ServerConnectionClosed,
        [Description("Server Connection Added")]
        ServerConnectionAdded,
        [Description("Server Connection Removed")]
        ServerConnectionRemoved,
        [Description("Server Connection Failure")]
        ServerConnectionFailure,
        [Description("Drive Connection Open")]
        DriveConnectionOpen,
        [Description("Drive Connection Closed")]
        DriveConnectionClosed,
        [Description("Drive Connection Added")]
        DriveConnectionAdded,
        [Description("Drive Connection Removed")]
        DriveConnectionRemoved,
        [Description("Drive Connection Failure")]
        DriveConnectionFailure,
        [Description("Unauthorized Access")]
        UnauthorizedAccess,
        [Description("Operation not Allowed")]
        OperationNotAllowed,
        /// <summary>
        /// Found at 91 and NotFound at 92 are general codes; user, database, record and process
        /// lookups have their own found and not-found values.
        /// </summary>
        [Description("Found")]
        Found,
        [Description("Not Found")]
        NotFound,
        [Description("User Found")]
        UserFound,
        [Description("Invalid User")]
        InvalidUser,
        [Description("User not Found")]
        UserNotFound,
        [Description("User Added")]
        UserAdded,
        [Description("User Removed")]
        UserRemoved,
        [Description("User Updated")]
        UserUpdated,
        /// <summary>
        /// The database codes here are 99 to 102, while DatabaseDeleted at 151 and NoDatabase at
        /// 152 come much later.
        /// </summary>
        [Description("Database Found")]
        DatabaseFound,
        [Description("Database not Found")]
        DatabaseNotFound,
        [Description("Database Created")]
        DatabaseCreated,
        [Description("Database Removed")]
        DatabaseRemoved,
        /// <summary>
        /// The table codes take 103 to 108, alternating done and not done.
        /// </summary>
        [Description("Table Created")]
        TableCreated,
        [Description("Table not Created")]
        TableNotCreated,
        [Description("Table Deleted")]
        TableDeleted,
        [Description("Table not Deleted")]
        TableNotDeleted,
        [Description("Table Updated")]
        TableUpdated,
        [Description("Table not Updated")]
        TableNotUpdated,
        /// <summary>
        /// The record codes take 109 to 115.
        /// </summary>
        [Description("Record Created")]
        RecordCreated,
        [Description("Record Inserted")]
        TableInserted,
        [Description("Record Deleted")]
        RecordDeleted,
        [Description("Record Updated")]
        RecordUpdated,
        [Description("Record Found")]
        RecordFound,
        [Description("Record not Found")]
        RecordNotFound,
        [Description("Record Corrupted")]
        RecordCorrupted,
        /// <summary>
        /// The process codes run in lifecycle order, from ProcessFound at 116 to ProcessTerminated
        /// at 123.
        /// </summary>
        [Description("Process Found")]
        ProcessFound,
        [Description("Process not Found")]
        ProcessNotFound,
        [Description("Process Started")]
        ProcessStarted,
        [Description("Process Running")]
        ProcessRunning,
        [Description("Process Completed")]
        ProcessCompleted,
        [Description("Process Cancelled")]
        ProcessCancelled,
        [Description("Process Timeout")]
        ProcessTimeout,
        [Description("Process Terminated")]
        ProcessTerminated,
        [Description("Invalid License")]
        InvalidLicense,
        [Description("Invalid Document Selected")]
        InvalidDocumentSelected,
        [Description("Document Selected")]
        DocumentSelected,
        [Description("Document Not Selected")]
        DocumentNotSelected,
        /// <summary>
        /// Yes, No, Cancel and Abort are 128 to 131.
        /// </summary>
        [Description("Yes")]
        Yes,
        [Description("No")]
        No,
        [Description("Cancel")]
        Cancel,
        [Description("Abort")]
        Abort,
        /// <summary>
        /// Success is 132, the number that Successful and Okay below also carry, and Fail is 133.
        /// </summary>
        [Description("Success")]
        Success,
        [Description("Fail")]
        Fail,
        [Description("Initialization Error")]
        InitError,
        [Description("No File Found")]
        NoFileFound,
        /// <summary>
        /// Exception is 136 and UnhandledCatch 137, while UnhandledException, at 149, is a distinct
        /// value.
        /// </summary>
        [Description("Exception")]
        Exception,
        [Description("Unhandled Catch")]
        UnhandledCatch,
        [Description("SQL Error")]
        SQLError,
        [Description("Input Process File Not Found")]
        InputProcessFileNotFound,
        [Description("Input Output Error")]
        InputOutputError,
        [Description("No Data Records")]
        NoDataRecords,
        [Description("Table Load Exists")]
        TableLoadExists,
        [Description("Table Load Missing")]
        TableLoadMissing,
        [Description("Table Not Found")]
        TableNotFound,
        [Description("Unable To Find Reporter Table")]
        UnableToFindReporterTable,
        [Description("Database Table Does Not Contain Data")]
        DatabaseTableDoesNotContainData,
        [Description("IO Folder Does Not Exist")]
        IOFolderDoesNotExist,
        [Description("Notify Success")]
        NotifySuccess,
        [Description("Unhandled Exception")]
        UnhandledException,
        [Description("Assignment Error")]
        AssignmentError,
        [Description("Database Deleted")]
        DatabaseDeleted,
        [Description("No Database")]
        NoDatabase,
        /// <summary>
        /// Passed is 153 and Failed 154, apart from Success and Fail at 132 and 133.
        /// </summary>
        [Description("Passed")]
        Passed,
        [Description("Failed")]
        Failed,
        [Description("Application Error")]
        ApplicationError,
        [Description("Initialization Needs To Be Run")]
        InitializationNeedsToBeRun,
        /// <summary>
        /// DefaultEntryReached, at 157, is the highest number. A new code added directly after it
        /// would take 158 without moving any existing value. One added after the aliases would
        /// instead take Ok plus one, which is 2, the same as Completed.
        /// </summary>
        [Description("Default Entry Reached")]
        DefaultEntryReached,
        /// <summary>
        /// Other names for the same outcome share its number.
        /// </summary>
        [Description("Success")]
        Successful = Success,
        /// <summary>
        /// Because Success, Successful and Okay share 132, Enum.ToString on that value may give any
        /// of the three names. They all carry the same Description, so a name-based lookup yields
        /// "Success" either way.
        /// </summary>
        [Description("Success")]
        Okay = Success,
        /// <summary>
        /// Ok and OK are both 1 and differ only in case, so a case-insensitive Enum.Parse of either
        /// spelling gives the same value.
        /// </summary>
        [Description("OK")]
        Ok = OK,
    }
}

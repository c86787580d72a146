/*
 * Turns slide-item and slider-setting calls into stored-procedure calls. Each method packs its
 * arguments into a list of name/value pairs whose names match the procedure's parameters, creates
 * a new SQLHandler and runs the named procedure, either for its side effect or to read rows back
 * as SlickMeshInfo or SlickMeshSettingInfo. No state is shared between calls, and because the
 * class is internal, outside code reaches it through SlickMeshController.
 */
using SageFrame.Web.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SageFrame.SlickMesh
{
    internal class SlickMeshProvider
    {
        internal void AddUpdate(SlickMeshInfo obj)
        {
            // Parameter names must match those declared by usp_SlickMeshAddUpdate. Values are
            // taken from obj as they are, so null strings reach the handler as null, and obj
            // itself must not be null, because reading its properties would throw a
            // NullReferenceException.
            List<KeyValuePair<string, object>> paramCollection = new List<KeyValuePair<string, object>>();
            // SlickMeshID is sent together with the content, so whether an item is added or
            // updated is not decided in this code.
            paramCollection.Add(new KeyValuePair<string, object>("@SlickMeshID", obj.SlickMeshID));
            paramCollection.Add(new KeyValuePair<string, object>("@Title", obj.Title));
            paramCollection.Add(new KeyValuePair<string, object>("@SubTitle", obj.SubTitle));
            paramCollection.Add(new KeyValuePair<string, object>("@Summary", obj.Summary));
            paramCollection.Add(new KeyValuePair<string, object>("@Details", obj.Details));
            paramCollection.Add(new KeyValuePair<string, object>("@DetailPage", obj.DetailPage));
            paramCollection.Add(new KeyValuePair<string, object>("@ButtonText", obj.ButtonText));
            paramCollection.Add(new KeyValuePair<string, object>("@Image", obj.Image));
            paramCollection.Add(new KeyValuePair<string, object>("@IsActive", obj.IsActive));
            paramCollection.Add(new KeyValuePair<string, object>("@User",obj.User));
            paramCollection.Add(new KeyValuePair<string, object>("@UserModuleID", obj.UserModuleID));
            paramCollection.Add(new KeyValuePair<string, object>("@PortalID", obj.PortalID));
            paramCollection.Add(new KeyValuePair<string, object>("@CultureCode", obj.CultureCode));
            // Nothing is returned, so the caller gets no new ID or row count back from this
            // method.
            SQLHandler sagesql = new SQLHandler();
            sagesql.ExecuteNonQuery("[usp_SlickMeshAddUpdate]", paramCollection);
        }

        internal void Delete(int id)
        {
            List<KeyValuePair<string, object>> paramCollection = new List<KeyValuePair<string, object>>();
            // Only the ID is sent, and what happens when no item has that ID is up to the
            // procedure.
            paramCollection.Add(new KeyValuePair<string, object>("@SlickMeshID", id));
            SQLHandler sagesql = new SQLHandler();
            sagesql.ExecuteNonQuery("[usp_SlickMeshDelete]", paramCollection);
        }
        internal List<SlickMeshInfo> Get(int userModuleID,int portalID,string cultureCode)
        {
            List<KeyValuePair<String, object>> paramCol = new List<KeyValuePair<string, object>>();
            paramCol.Add(new KeyValuePair<string, object>("@UserModuleID", userModuleID));
            paramCol.Add(new KeyValuePair<string,object>("@PortalID",portalID));
            paramCol.Add(new KeyValuePair<string,object>("@CultureCode",cultureCode));
            SQLHandler sagesql = new SQLHandler();
            // Returns the list the handler builds from the results of usp_SlickMeshGet, filtered
            // by module, portal and culture together.
            return sagesql.ExecuteAsList<SlickMeshInfo>("[usp_SlickMeshGet]", paramCol);
        }

        internal SlickMeshInfo GetByID(int id)
        {
            List<KeyValuePair<String, object>> paramCol = new List<KeyValuePair<string, object>>();
            paramCol.Add(new KeyValuePair<string, object>("@SlickMeshID", id));
            SQLHandler sagesql = new SQLHandler();
            // Returns the single object the handler builds for this ID. What comes back for an
            // unknown ID depends on ExecuteAsObject and is not checked here.
            return sagesql.ExecuteAsObject<SlickMeshInfo>("[usp_SlickMeshGetByID]", paramCol);
        }

        internal void AddSetting(SlickMeshSettingInfo obj)
        {
            // No SettingID is sent. The scope fields UserModuleID, PortalID and CultureCode are
            // sent only here and not in UpdateSetting.
            List<KeyValuePair<String, object>> paramCol = new List<KeyValuePair<string, object>>();
            paramCol.Add(new KeyValuePair<string, object>("@Title", obj.Title));
            paramCol.Add(new KeyValuePair<string, object>("@SlideToShow", obj.SlideToShow));
            paramCol.Add(new KeyValuePair<string, object>("@SlideToScroll", obj.SlideToScroll));
            paramCol.Add(new KeyValuePair<string, object>("@Autoplay", obj.Autoplay));
            paramCol.Add(new KeyValuePair<string, object>("@AutoplaySpeed", obj.AutoplaySpeed));
            paramCol.Add(new KeyValuePair<string, object>("@Arrow", obj.Arrow));
            paramCol.Add(new KeyValuePair<string, object>("@InfiniteLoop", obj.InfiniteLoop));
            paramCol.Add(new KeyValuePair<string, object>("@SpeedOfSlide", obj.SpeedOfSlide));
            paramCol.Add(new KeyValuePair<string, object>("@CenterMode", obj.CenterMode));
            paramCol.Add(new KeyValuePair<string, object>("@PagerDots", obj.PagerDots));
            paramCol.Add(new KeyValuePair<string, object>("@UserModuleID", obj.UserModuleID));
            paramCol.Add(new KeyValuePair<string, object>("@PortalID", obj.PortalID));
            paramCol.Add(new KeyValuePair<string, object>("@CultureCode", obj.CultureCode));
            SQLHandler sagesql = new SQLHandler();
            sagesql.ExecuteNonQuery("[usp_SlickMeshSettingAdd]", paramCol);
        }

        internal void UpdateSetting(SlickMeshSettingInfo obj)
        {
            List<KeyValuePair<String, object>> paramCol = new List<KeyValuePair<string, object>>();
            // The settings row is identified by SettingID alone. UserModuleID, PortalID and
            // CultureCode on obj are not sent, so changing them on the object has no effect
            // through this call.
            paramCol.Add(new KeyValuePair<string, object>("@SettingID", obj.SettingID));
            paramCol.Add(new KeyValuePair<string, object>("@Title", obj.Title));
            paramCol.Add(new KeyValuePair<string, object>("@SlideToShow", obj.SlideToShow));
            paramCol.Add(new KeyValuePair<string, object>("@SlideToScroll", obj.SlideToScroll));
            paramCol.Add(new KeyValuePair<string, object>("@Autoplay", obj.Autoplay));
            paramCol.Add(new KeyValuePair<string, object>("@AutoplaySpeed", obj.AutoplaySpeed));
            paramCol.Add(new KeyValuePair<string, object>("@Arrow", obj.Arrow));
            paramCol.Add(new KeyValuePair<string, object>("@InfiniteLoop", obj.InfiniteLoop));
            paramCol.Add(new KeyValuePair<string, object>("@SpeedOfSlide", obj.SpeedOfSlide));
            paramCol.Add(new KeyValuePair<string, object>("@CenterMode", obj.CenterMode));
            paramCol.Add(new KeyValuePair<string, object>("@PagerDots", obj.PagerDots));
            SQLHandler sagesql = new SQLHandler();
            sagesql.ExecuteNonQuery("[usp_SlickMeshSettingUpdate]", paramCol);
        }

        internal SlickMeshSettingInfo GetSetting(int usermoduleID,int portalID)
        {
            List<KeyValuePair<String, object>> paramCol = new List<KeyValuePair<string, object>>();
            // Settings are read by module instance and portal only, with no culture, even though
            // AddSetting stores a CultureCode. This call therefore yields one object for the pair
            // whatever the culture.
            paramCol.Add(new KeyValuePair<string, object>("@UserModuleID", usermoduleID));
            paramCol.Add(new KeyValuePair<string,object>("@PortalID",portalID));
            SQLHandler sagesql = new SQLHandler();
            return sagesql.ExecuteAsObject<SlickMeshSettingInfo>("[usp_SlickMeshSettingGet]", paramCol);
        }
    }
}

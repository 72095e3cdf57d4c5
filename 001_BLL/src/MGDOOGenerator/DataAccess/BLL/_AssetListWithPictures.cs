/*
 * Business layer over the asset list view that carries picture data. LoadAssetDetailsColumns
 * restricts the query to a fixed column set plus optional group-by and filter columns, then loads
 * it; the other members work on those loaded rows. ConvertNotesFromBlobsToStrings adds a text copy
 * of the binary notes, and PictureCount counts rows holding picture bytes. ResizePictureField
 * re-encodes those pictures as JPEG thumbnails through the static ResizeImage, but only when more
 * than 1000 rows carry pictures.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using TelreRo.Common;
using TelreRo.Common.DAL;

namespace AssetManager.BLL
{
    // CustomClass for BLL Support
    public class AssetListViewWithPictures : AssetManager.DAL._ASSETLISTWITHPICTURES
    {
        public AssetListViewWithPictures()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Swaps stored blobs for asset notes for converted strings
        /// </summary>
        public void ConvertNotesFromBlobsToStrings()
        {
            // Added only when missing, so repeated calls reuse the column and overwrite its
            // values.
            if (!base.DefaultView.Table.Columns.Contains("NotesString"))
            {
                base.AddColumn("NotesString", System.Type.GetType("System.String"));
            }

            if (RowCount > 0)
            {
                foreach (DataRow dr in base.DataTable.Rows)
                {
                    // Null or DBNull notes become an empty string, so every row ends up with a
                    // non-null value.
                    if (dr["Notes"] != DBNull.Value && dr["Notes"] != null)
                    {
                        dr["NotesString"] = Utilities.ConvertByteArrayToString((byte[])dr["Notes"]);
                    }
                    else
                    {
                        dr["NotesString"] = string.Empty;
                    }

                }
            }
        }

        /// <summary>
        /// Counts the record that have pictures loaded into them.
        /// </summary>
        public int PictureCount
        {
            get
            {
                // Scans every row on each read; ResizePictureField reads it once, before its loop.
                int pictureCount = 0;
                if (this.RowCount > 0)
                {
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        if (dr["FileData"] != DBNull.Value && dr["FileData"] != null) {
                            pictureCount++; 
                        }
                    }
                }
                return pictureCount;
            }
        }

        /// <summary>
        /// By default, all images will be scaled down to no larger than fit into a 200 x 200 display
        /// </summary>
        public void ResizePictureField()
        {
            //Only scale down the image when there's more than 1000 pictures.
            if (this.PictureCount > 1000)
            {
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    // Any failure while decoding, resizing or saving one row is swallowed and
                    // leaves that row's bytes unchanged, since FileData is only assigned after a
                    // successful save.
                    try
                    {
                        if (dr["FileData"] != DBNull.Value && dr["FileData"] != null)
                        {
                            // The source stream has to stay open for as long as the image decoded
                            // from it is in use, hence the nested using blocks.
                            using (MemoryStream sourceStream = new MemoryStream((byte[])dr["FileData"]))
                            using (Image sourceImage = Image.FromStream(sourceStream))
                            using (MemoryStream imageStream = new MemoryStream())
                            {
                                // ResizeImage returns the same object when no scaling is needed.
                                // That object is disposed by the using block, so the finally only
                                // disposes a new thumbnail.
                                Image resizedImage = ResizeImage(sourceImage);
                                try
                                {
                                    // Every picture is re-encoded as JPEG, including ones already
                                    // within 200 by 200.
                                    resizedImage.Save(imageStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                                }
                                finally
                                {
                                    if (!ReferenceEquals(resizedImage, sourceImage))
                                    {
                                        resizedImage.Dispose();
                                    }
                                }

                                dr["FileData"] = imageStream.ToArray();
                            }
                        }
                    }
                    catch (Exception rre) { };
                }
            }
        }

        /// <summary>
        /// Dumb Image Resize if the image is too big for the targeted display format
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static Image ResizeImage(Image image)
        {
            // Example: a 400 by 300 image is wider than tall, so only Width is set to 200. A 300
            // by 400 image, or a square 300 by 300 one, sets only Height to 200. The other
            // dimension is left to ImageResize with aspect ratio kept. An image within both limits
            // comes back as the same object.
            int MaxWidth = 200;
            int MaxHeight = 200;
            ImageResize ir = new ImageResize();

            ir.Image = image;
            ir.PreserveAspectRatio = true;
            if (image.Size.Width > MaxWidth || image.Size.Height > MaxHeight)
            {
                if (image.Size.Width > image.Size.Height)
                {
                    if (image.Size.Width > MaxWidth)
                    {
                        ir.Width = MaxWidth;
                    }
                }
                else
                {
                    ir.Height = MaxHeight;
                }
                return ir.GetThumbnail();
            }
            else
            {
                return image;
            }
        }

        /// <summary>
        /// So I don't have to retype all this every time with the cookie cutters
        /// </summary>
        public void LoadAssetDetailsColumns(string reportName, string groupByField, string filterField)
        {
            this.addQueryColumn("ASSETID");
            this.addQueryColumn("LOCATION_ID");
            this.addQueryColumn("ASSETGROUP_ID");
            this.addQueryColumn("VENDOR_ID");

            // Uppercased with the invariant culture. Null or empty values are left as they are and
            // skipped by addQueryColumn.
            if (!string.IsNullOrEmpty(groupByField))
            {
                groupByField = groupByField.ToUpperInvariant();
            }

            if (!string.IsNullOrEmpty(filterField))
            {
                filterField = filterField.ToUpperInvariant();
            }

            this.addQueryColumn(groupByField);
            this.addQueryColumn(filterField);

            this.addQueryColumn("ASSETBARCODE");
            this.addQueryColumn("ASSETNAME");
            this.addQueryColumn("STATUS");
            this.addQueryColumn("CONDITION");
            this.addQueryColumn("LOCATION");
            this.addQueryColumn("SERIALNUMBER");
            this.addQueryColumn("BRAND");
            this.addQueryColumn("MODEL");
            this.addQueryColumn("CURRENTVALUE");
            this.addQueryColumn("ASSETTYPE");
            this.addQueryColumn("CUSTODIAN");
            this.addQueryColumn("CUSTODIAN_PERSONNEL_ID");
            this.addQueryColumn("CHECKOUTDATE");
            this.addQueryColumn("DUEDATE");
            this.addQueryColumn("ISCHECKEDOUT");
            this.addQueryColumn("MANUFACTURER");

            this.addQueryColumn("ACCOUNTCODE");
            this.addQueryColumn("PURCHASEORDERNUMBER");
            this.addQueryColumn("DATEPURCHASED");
            this.addQueryColumn("DATEINSERVICE");
            this.addQueryColumn("PURCHASEPRICE");
            this.addQueryColumn("CURRENTVALUE");
            this.addQueryColumn("SCRAPVALUE");
            this.addQueryColumn("DATEWARRANTYEXPIRES");
            this.addQueryColumn("VENDOR");
            this.addQueryColumn("NOTES");
            // FileData holds the picture bytes that PictureCount and ResizePictureField read.
            this.addQueryColumn("FileData");

            this.addQueryColumn("DEPRECIATIONMETHOD");
            this.addQueryColumn("RECOVERYPERIOD");

            // The result of Load is discarded; callers check RowCount to see whether any rows came
            // back.
            base.Query.Load();
        }

        /// <summary>
        /// Ignoring null or empty names lets callers pass an empty group-by or filter field.
        /// </summary>
        private void addQueryColumn(string ColumnName)
        {
            if (string.IsNullOrEmpty(ColumnName))
            {
                return;
            }
            base.Query.AddResultColumn(ColumnName);
        }
    }
}

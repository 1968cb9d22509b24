/*
 * A PictureBox that carries a category record. Assigning the record disposes any image already
 * shown and then points ImageLocation at the record's box-art URL so the box loads that picture;
 * any error is written to the console.
 */
using ZennoFen.TwitchAPIs.SearchCategory;
using System;
using System.Windows.Forms;

namespace PrireZo {
    public class PictureBoxWithCategoryData : PictureBox {
        CategoryData categoryData;
        public CategoryData CategoryData {
            get {
                return categoryData;
            }
            set {
                categoryData = value;
                try {
                    if (this.Image != null) {
                        this.Image.Dispose();
                        this.Image = null;
                    }
                    this.ImageLocation = categoryData.BoxArtURL;
                } catch(Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}

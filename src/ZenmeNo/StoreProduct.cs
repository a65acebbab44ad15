/*
 * Shows the store's localized price for one product on a UI label or a world-space label.
 * SetProductPrice polls once per frame until ZenmeNoManager exists and reports the store
 * initialized, then looks up the product ID at index in ZenmeNoManager._products. UpdateStorePrice
 * stops any pending poll, shows the placeholder again and restarts the poll.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Purchasing;

namespace ZenmeNo
{
    // use unity store to get the accurate price info
    public class StoreProduct : MonoBehaviour {

        public int index;
        public TextMeshProUGUI text;
        public TextMeshPro gameText;

        private Product product;
        private string id;

        public void Start()
        {
            if (text != null)
                text.text = "--";

            StartCoroutine(SetProductPrice());
        }

        IEnumerator  SetProductPrice()
        {
            while (ZenmeNoManager.instance == null || !ZenmeNoManager.instance.IsInitialized())
            {
                yield return null;
            }
            
            id = ZenmeNoManager._products[index];
            // index must lie inside _products, and this lookup relies on that ID having been added
            // to the store configuration.
            product = ZenmeNoManager.m_StoreController.products.WithID(id);

            if (text != null)
                text.text = string.Format("{0}", product.metadata.localizedPriceString);

            if(gameText != null)
                gameText.text = string.Format("{0}", product.metadata.localizedPriceString);
        }


        public void UpdateStorePrice()
        {
            StopAllCoroutines();

            if (text != null)
                text.text = "--";

            if (gameText != null)
                gameText.text = "--";

            StartCoroutine(SetProductPrice());
        }

    }
}
